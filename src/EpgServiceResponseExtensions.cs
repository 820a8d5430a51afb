/*
 * Adds two pay-per-view failures to the shared ServiceError<T> builder. Each extension calls
 * Create with its own fixed code, a snake_case key and the optional message, and returns the typed
 * response that Create builds.
 */
using Dordenor.Common;

namespace Dordenor.Video.Epg
{
    public static class EpgServiceResponseExtensions
    {
        public static class ErrorCodes
        {
            public const int ProgramIsNotPpv = 9800;
            public const int NoPpvRights = 9801;
        }

        public static T ProgramIsNotPpv<T>(this ServiceError<T> @this, string message = null)
            where T : ServiceResponse
        {
            return ServiceError<T>.Create(@this, false, ErrorCodes.ProgramIsNotPpv, "program_is_not_ppv", message);
        }

        public static T NoPpvRights<T>(this ServiceError<T> @this, string message = null)
            where T : ServiceResponse
        {
            return ServiceError<T>.Create(@this, false, ErrorCodes.NoPpvRights, "no_ppv_rights", message);
        }
    }
}
