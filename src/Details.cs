using System;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Plain container for saved progress; arrays stay null until assigned, so readers must allocate or
/// check them first.
/// </summary>
public class Details
{

    public int Currency;
    public int PiggyBankCoins;
    public int FreeGatchaRolls;
    public int Highscore;
    public int HighestLevel;
    public int ArcadeHighscore;
    public int ArcadeHighestLevel;
    public int[] levelStars;
    public int totalStars;
    public int[] levelScores;
    public int[] bonuslevelScores;
    public int amountOfDetonators;
    /// <summary>
    /// Paired with bonusTimeLengthInSeconds, 24 * 60 * 60 = 86400 seconds per bonus level.
    /// </summary>
    public DateTime[] bonusLevelTimes;
    //Times needed for certain real time dependent variables
    public DateTime energyRefillTime = DateTime.UtcNow;
    //Length of bonus time and refill time in seconds
    public const double bonusTimeLengthInSeconds = 24.0 * 60.0 * 60.0;
    /// <summary>
    /// 4 hours, so 4 * 60 * 60 = 14400 seconds after energyRefillTime.
    /// </summary>
    public const double refillTimeLengthInSeconds = 4.0 * 60.0 * 60.0;
    /// <summary>
    /// 12 hours, so 12 * 60 * 60 = 43200 seconds between free rolls.
    /// </summary>
    public const double freeGatchaTimeLengthInSeconds = 12.0 * 60.0 * 60.0;

    public DateTime freeGatchaTime = DateTime.UtcNow;
    //Temp var to hold the last played level
    public int LastLevelPlayed = -1;

    //Upgrade levels
    public int PowerupTimerLevel;
    public int PowerupRageLevel;
    public int PowerupScoreLevel;
    public int PowerupSpeedLevel;
    public int PowerupShieldLevel;
}
