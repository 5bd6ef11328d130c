/*
 * Gives each saved setting and progress counter a starting value through Unity's PlayerPrefs,
 * which keeps int and string values under string keys between launches. All of the work is one
 * pass in Start. No block reads a value that another block writes, so the blocks can run in any
 * order. Changing a default here only affects players who have no value for that key yet. Other
 * scripts then read and overwrite the same keys; SelectChar, for instance, sets IntroLevelIsDone
 * to 1 and SelectedCharacter to 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Seeds saved progress on launch. Every key except the last one, CallInstructionImg, is written only
/// when missing, so existing saves keep their values and running this again changes nothing for them.
/// </summary>
public class PlayerprefsScript : MonoBehaviour {

    // Use this for initialization
    void Start() {

        // FirstTimePurchasing starts at 0 while FirstTimeCameToLevelSelection starts at 1, so
        // these first-time flags begin in opposite states; treat each by its own seed rather than
        // assuming 0 means the same thing for all of them.
        if (!PlayerPrefs.HasKey("FirstTimePurchasing")) {
            PlayerPrefs.SetInt("FirstTimePurchasing", 0);

        }
        if (!PlayerPrefs.HasKey("FirstTimeCameToLevelSelection")) {
            PlayerPrefs.SetInt("FirstTimeCameToLevelSelection", 1);

        }

        // Seeded with 100 rather than 0. PlayerPrefs.GetInt returns 0 for a missing key, so
        // without this block a read before any save would give 0 instead of 100. The other nonzero
        // seeds here (1, 120, 10) depend on their blocks in the same way.
        if (!PlayerPrefs.HasKey("Gun1DamageWithNoOFUpgis0")) {
            PlayerPrefs.SetInt("Gun1DamageWithNoOFUpgis0", 100);

        }
        // SelectChar's Start sets this to 1. Because this block writes only when the key is
        // missing, that 1 survives later launches instead of being reset to 0.
        if (!PlayerPrefs.HasKey("IntroLevelIsDone")) {
            PlayerPrefs.SetInt("IntroLevelIsDone", 0);

        }

        // Ten NoOfLevelsFinishedIn* counters follow, one per mode suffix (Mode1 through
        // HelicopterMode), all starting at 0. SelectChar only logs the Mode1 counter.
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInMode1")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInMode1", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInMode2")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInMode2", 0);

        }

        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInAngryWolfs")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInAngryWolfs", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInWaterZone")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInWaterZone", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInFrozenZone")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInFrozenZone", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInLifeSaver")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInLifeSaver", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInKillorGetKilled")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInKillorGetKilled", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInFrozenMode2")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInFrozenMode2", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInJeepMode")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInJeepMode", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfLevelsFinishedInHelicopterMode")) {
            PlayerPrefs.SetInt("NoOfLevelsFinishedInHelicopterMode", 0);

        }



        // The CurrentlyPlaying* keys use the same ten suffixes as the counters above. Only Mode1
        // is seeded with 1, so on a fresh save exactly one of the ten reads 1 and the other nine
        // read 0.
        if (!PlayerPrefs.HasKey("CurrentlyPlayingMode1")) {
            PlayerPrefs.SetInt("CurrentlyPlayingMode1", 1);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingMode2")) {
            PlayerPrefs.SetInt("CurrentlyPlayingMode2", 0);

        }

        if (!PlayerPrefs.HasKey("CurrentlyPlayingAngryWolfs")) {
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingWaterZone")) {
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingFrozenZone")) {
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingLifeSaver")) {
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingKillorGetKilled")) {
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingFrozenMode2")) {
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingJeepMode")) {
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 0);

        }
        if (!PlayerPrefs.HasKey("CurrentlyPlayingHelicopterMode")) {
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 0);

        }
        // Upgrade counts here and the GunNBuyed flags below each cover guns 1 to 8 and start at 0,
        // so a fresh save has no upgrades and no gun marked as bought, gun 1 included. A new gun
        // needs a key added to both groups to get a seed.
        if (!PlayerPrefs.HasKey("NoOfTimesGun1Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun1Upgrades", 0);
        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun2Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun2Upgrades", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun3Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun3Upgrades", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun4Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun4Upgrades", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun5Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun5Upgrades", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun6Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun6Upgrades", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun7Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun7Upgrades", 0);

        }
        if (!PlayerPrefs.HasKey("NoOfTimesGun8Upgrades")) {
            PlayerPrefs.SetInt("NoOfTimesGun8Upgrades", 0);

        }

        if (!PlayerPrefs.HasKey("Gun1Buyed")) {
            PlayerPrefs.SetInt("Gun1Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun2Buyed")) {
            PlayerPrefs.SetInt("Gun2Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun3Buyed")) {
            PlayerPrefs.SetInt("Gun3Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun4Buyed")) {

            PlayerPrefs.SetInt("Gun4Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun5Buyed")) {
            PlayerPrefs.SetInt("Gun5Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun6Buyed")) {

            PlayerPrefs.SetInt("Gun6Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun7Buyed")) {

            PlayerPrefs.SetInt("Gun7Buyed", 0);

        }
        if (!PlayerPrefs.HasKey("Gun8Buyed")) {
            PlayerPrefs.SetInt("Gun8Buyed", 0);

        }

        // Seeded with 0, while the gun keys above count from 1 to 8. Readers must spell this key
        // exactly as written, because PlayerPrefs matches keys as plain strings.
        if (!PlayerPrefs.HasKey("SelectedGunNumeberIs")) {
            PlayerPrefs.SetInt("SelectedGunNumeberIs", 0);

        }

        if (!PlayerPrefs.HasKey("FirstTimeUpgrading")) {
            PlayerPrefs.SetInt("FirstTimeUpgrading", 0);

        }
        if (!PlayerPrefs.HasKey("FirstTimePurchasingGun")) {
            PlayerPrefs.SetInt("FirstTimePurchasingGun", 0);

        }
        if (!PlayerPrefs.HasKey("SelectedFreeMode")) {
            PlayerPrefs.SetInt("SelectedFreeMode", 0);

        }

        // ScoreForTheLevel starts at 120 while TotalScore and TotalBadges start at 0, so the first
        // level's score value exists before any score has been earned.
        if (!PlayerPrefs.HasKey("ScoreForTheLevel")) {
            PlayerPrefs.SetInt("ScoreForTheLevel", 120);
        }
        if (!PlayerPrefs.HasKey("TotalScore")) {
            PlayerPrefs.SetInt("TotalScore", 0);
        }
        if (!PlayerPrefs.HasKey("TotalBadges")) {
            PlayerPrefs.SetInt("TotalBadges", 0);
        }


        // SelectChar only ever writes 1 (male button) or 2 (female button) here, so the seeded 0
        // is distinct from both choices until a button is pressed.
        if (!PlayerPrefs.HasKey("SelectedCharacter")) {
            PlayerPrefs.SetInt("SelectedCharacter", 0);
        }
        if (!PlayerPrefs.HasKey("ShowZoomTex")) {
            PlayerPrefs.SetInt("ShowZoomTex", 0);
        }

        if (!PlayerPrefs.HasKey("NoOfAnimalsKilledInBonusLevel")) {
            PlayerPrefs.SetInt("NoOfAnimalsKilledInBonusLevel", 0);
        }

        if (!PlayerPrefs.HasKey("BonusLevel")) {
            PlayerPrefs.SetInt("BonusLevel", 0);

        }


        if (!PlayerPrefs.HasKey("NoOfTimesBonusLevelPlayed")) {
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", 0);

        }
        if (!PlayerPrefs.HasKey("CanlevelFail")) {
            PlayerPrefs.SetInt("CanlevelFail", 0);

        }

        // These six From* keys hold text rather than numbers, each starting as "None". A reader
        // asking for them as ints would not see this text.
        if (!PlayerPrefs.HasKey("FromMode1LevelSel")) {
            PlayerPrefs.SetString("FromMode1LevelSel", "None");
        }


        if (!PlayerPrefs.HasKey("FromLevelSel")) {
            PlayerPrefs.SetString("FromLevelSel", "None");
        }

        if (!PlayerPrefs.HasKey("FromGunSel")) {
            PlayerPrefs.SetString("FromGunSel", "None");
        }
        if (!PlayerPrefs.HasKey("FromGunUpg")) {
            PlayerPrefs.SetString("FromGunUpg", "None");
        }
        if (!PlayerPrefs.HasKey("FromGunChng")) {
            PlayerPrefs.SetString("FromGunChng", "None");
        }
        if (!PlayerPrefs.HasKey("FromSelRegion")) {
            PlayerPrefs.SetString("FromSelRegion", "None");
        }


        // Energy starts at 10 and Reloading at 0. Like the other nonzero seeds, the 10 only
        // reaches players whose save lacks the key.
        if (!PlayerPrefs.HasKey("Energy")) {
            PlayerPrefs.SetInt("Energy", 10);
        }
        if (!PlayerPrefs.HasKey("Reloading")) {
            PlayerPrefs.SetInt("Reloading", 0);

        }

        if (!PlayerPrefs.HasKey("FinalBulletShot")) {
            PlayerPrefs.SetInt("FinalBulletShot", 0);

        }

        if (!PlayerPrefs.HasKey("SelectedLevelNo")) {
            PlayerPrefs.SetInt("SelectedLevelNo", 0);

        }

        if (!PlayerPrefs.HasKey("CanAddTheScore")) {
            PlayerPrefs.SetInt("CanAddTheScore", 0);

        }


        if (!PlayerPrefs.HasKey("SelectedImage")) {
            PlayerPrefs.SetInt("SelectedImage", 0);

        }

        if (!PlayerPrefs.HasKey("NoOfTimesBonusLevelPlayed")) {
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", 0);

        }

        if (!PlayerPrefs.HasKey("NotificationOn")) {
            PlayerPrefs.SetInt("NotificationOn", 0);

        }

        if (!PlayerPrefs.HasKey("SaveTheImageSize")) {
            PlayerPrefs.SetInt("SaveTheImageSize", 0);

        }
        // CurrentDayCount, CallTheDailyBonus and ValueToAdd all start at 0 on a fresh save.
        if (!PlayerPrefs.HasKey("CurrentDayCount")) {
            PlayerPrefs.SetInt("CurrentDayCount", 0);

        }


        // SkillLevel and TextDisplayCount start at 1, not 0, so a first read already sees level 1
        // and a display count of 1.
        if (!PlayerPrefs.HasKey("SkillLevel")) {
            PlayerPrefs.SetInt("SkillLevel", 1);

        }

        if (!PlayerPrefs.HasKey("TextDisplayCount")) {
            PlayerPrefs.SetInt("TextDisplayCount", 1);

        }

        if (!PlayerPrefs.HasKey("CanShowTheSkillLevel")) {
            PlayerPrefs.SetInt("CanShowTheSkillLevel", 0);

        }

        if (!PlayerPrefs.HasKey("CanChangeImage")) {
            PlayerPrefs.SetInt("CanChangeImage", 0);

        }

        if (!PlayerPrefs.HasKey("CallTheDailyBonus")) {
            PlayerPrefs.SetInt("CallTheDailyBonus", 0);

        }

        if (!PlayerPrefs.HasKey("ValueToAdd")) {
            PlayerPrefs.SetInt("ValueToAdd", 0);

        }


        // Music and sound are seeded once, so the player's choice lasts into the next launch;
        // CallInstructionImg is reset to 0 on every launch. SelectChar plays its button sound
        // only when SoundOn is 0.
        if (!PlayerPrefs.HasKey("MusicOn")) {
            PlayerPrefs.SetInt("MusicOn", 0);
        }

        if (!PlayerPrefs.HasKey("SoundOn")) {
            PlayerPrefs.SetInt("SoundOn", 0);
        }

        // This write has no HasKey check, so whatever value was stored during the previous session
        // reads 0 once this Start has run.
        PlayerPrefs.SetInt("CallInstructionImg", 0);

    }

}
