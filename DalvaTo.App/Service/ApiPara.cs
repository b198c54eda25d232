using System;

namespace DalvaTo.App.Service
{
    /// <summary>
    /// Server addresses, read from the settings (environment variables) on each use:
    /// DALVATO_API_SERVER for the API, DALVATO_LOG_SERVER for the log channel.
    /// </summary>
    public static class ApiPara
    {
        public static string ApiServer => Environment.GetEnvironmentVariable("DALVATO_API_SERVER");
        public static string LogApiServer => Environment.GetEnvironmentVariable("DALVATO_LOG_SERVER");
    }
}
