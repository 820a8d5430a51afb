// Stand-in for the maker's shared library Dordenor.Common: only the members this back end uses.
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Dordenor.Common
{
    public class ServiceResponse
    {
        public ServiceResponse()
        {
            IsSuccess = true;
        }

        public bool IsSuccess { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorKey { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class ServiceError<T> where T : ServiceResponse
    {
        public static T Create(ServiceError<T> error, bool isSuccess, int code, string key, string message)
        {
            var response = Activator.CreateInstance<T>();
            response.IsSuccess = isSuccess;
            response.ErrorCode = code;
            response.ErrorKey = key;
            response.ErrorMessage = message;
            return response;
        }
    }
}

namespace Dordenor.Common.Converters
{
    public class TimeSpanJsonConverter : JsonConverter
    {
        private readonly string _format;

        public TimeSpanJsonConverter(string format)
        {
            _format = format;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TimeSpan);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((TimeSpan)value).ToString(_format, CultureInfo.InvariantCulture));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return TimeSpan.ParseExact((string)reader.Value, _format, CultureInfo.InvariantCulture);
        }
    }
}
