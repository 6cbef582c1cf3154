/*
 * Declares loading player stats through a client, returning a PendingResult;
 * Stats_LoadPlayerStatsResult pairs the Result status with a PlayerStats value.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;

    using PendingResult = Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject>;
    using GoogleApiClient = Com.Google.Android.Gms.Common.Api.GoogleApiClient;

    public interface Stats
    {
        PendingResult loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }

    public interface Stats_LoadPlayerStatsResult : Result
    {
        PlayerStats getPlayerStats();
    }
}
