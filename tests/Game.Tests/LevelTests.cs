// Worlds, levels and rewards: level selection, tickets, the mission instruction, a completed level with its
// result, unlocked items, the world's reward, chests, the lucky draw and the chest radar.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the game through a Session that replays scripted commands (frames, clicks, touches,
/// contacts), then checks the engine's static systems and the text of the "state" and "screen"
/// reports. The helpers build on one another: start boots the game in English and waits,
/// touchIsland turns an island's collider position into a screen touch, playIsland adds the
/// mission's play button, and rescueAll drives every person of the current world's level into the
/// rescue point. Several tests call restart and replay the boot without the language click, so what
/// they assert afterwards has to come from saved data. Fields set directly on GameEngine's systems,
/// such as completed missions or money, are seen by the session's later commands.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// index of the world the game opens on: the state report shows "world: 2" at first, and its
    /// first mission is titled Country Road.
    /// </summary>
    const int COUNTRY_ROAD = 2;

    /// <summary>
    /// five frames before the language click, English so the texts asserted below match, then 400
    /// frames before any test command runs.
    /// </summary>
    static Session start()
    {
        Session s = new Session();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        return s;
    }

    // a finger on the island, where the camera shows it
    static void touchIsland(Session s, int index)
    {
        // the touch is aimed at the island's WorldLevelCollider child, projected from world space
        // to screen pixels by the main camera.
        Vector3 p = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[index].transform.FindChild("WorldLevelCollider").position);
        // the invariant culture keeps a dot as the decimal mark whatever the machine's locale, so
        // the command parses the same everywhere; one frame lets the touch be handled before the
        // caller reads state.
        s.run("touch " + p.x.ToString(CultureInfo.InvariantCulture) + " " + p.y.ToString(CultureInfo.InvariantCulture), "frames 1");
    }

    static void playIsland(Session s, int index)
    {
        touchIsland(s, index);
        // 400 frames after play, the same wait as at boot, before design mode is used.
        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400");
    }

    // runs the simulation and brings every person of the level to the rescue point
    static void rescueAll(Session s)
    {
        // five frames let the simulation start before any contact is sent.
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5");
        // the level system of the current world holds the people still waiting for rescue in
        // m_currentObjects.
        LevelSystem level = GameEngine.m_worldLevelSystem.m_worldLevels[GameEngine.m_worldLevelSystem.m_currentWorld];
        // counts down from the starting count and always takes index 0, relying on each rescued
        // person leaving the list: with 2 people it sends two contacts, the second one for the
        // person who moved up to index 0.
        for (int n = level.m_currentObjects.Count; n > 0; n--)
        {
            s.run("contact " + level.m_currentObjects[0].gameObject.name + " Object_20000(Clone)");
        }
    }

    static void completeFirstLevel(Session s)
    {
        playIsland(s, 0);
        rescueAll(s);
        // 300 frames for the level to finish and show its result screen.
        s.run("frames 300");
    }

    /// <summary>
    /// the state report is plain text, so tests only look for substrings in it.
    /// </summary>
    static string stateOf(Session s) { return s.run("state"); }

    [Fact]
    public void levelSelectionTurnsWorldsAndATicketOpensALockedWorld()
    {
        Session s = start();
        // from world 2 the next world is 3, the first locked one; the table checked in the ticket
        // test prices it at 100.
        s.run("click LevelSelectionButtonEvents.OnClickNextWorld");
        Assert.Contains("world: 3 level: 0", stateOf(s));
        string screen = s.run("screen");
        Assert.Contains("button Button_BuyTicket", screen);
        Assert.Contains("text Button_BuyTicket: 100", screen);

        // touching an island of a locked world leaves the game in level selection.
        touchIsland(s, 0);
        Assert.Contains("game: m_stateLevelSelection", stateOf(s));

        // with no money the purchase is refused: the world stays locked and money stays 0.
        s.run("click LevelSelectionButtonEvents.OnClickBuyTicket");
        Assert.False(GameEngine.m_worldLevelSystem.isUnlocked());
        Assert.Contains("money: 0", stateOf(s));

        // 150 minus the 100 ticket leaves 50, and the buy button is gone once the world opens.
        GameEngine.m_playerSystem.addMoney(150);
        s.run("click LevelSelectionButtonEvents.OnClickBuyTicket");
        Assert.Contains("money: 50", stateOf(s));
        Assert.DoesNotContain("Button_BuyTicket", s.run("screen"));
        touchIsland(s, 0);
        Assert.Contains("game: m_stateLevelInstruction", stateOf(s));

        // after a restart world 3 is still open, so the bought ticket was saved.
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400", "click LevelSelectionButtonEvents.OnClickNextWorld");
        Assert.True(GameEngine.m_worldLevelSystem.isUnlocked());
        // two steps back from world 3 reach world 1.
        s.run("click LevelSelectionButtonEvents.OnClickPrevWorld", "click LevelSelectionButtonEvents.OnClickPrevWorld");
        Assert.Contains("world: 1 level: 0", stateOf(s));
    }

    [Fact]
    public void enteringALevelShowsTheMissionThenDesignMode()
    {
        Session s = start();
        touchIsland(s, 0);
        Assert.Contains("game: m_stateLevelInstruction", stateOf(s));
        string screen = s.run("screen");
        Assert.Contains("text MissionName: Country Road - 1", screen);
        // the count of people is wrapped in a rich-text color tag inside the description.
        Assert.Contains("text Description: Bring <color=#ffdd55ff>2</color> people to the rescue point!", screen);

        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400");
        Assert.Contains("game: m_stateDesignMode", stateOf(s));
        Assert.DoesNotContain("MissionInstructionGUI", s.run("screen"));
    }

    [Fact]
    public void completedLevelShowsResultUnlocksItemsAndTheNextLevelKeptAfterRestart()
    {
        Session s = start();
        completeFirstLevel(s);
        Assert.Contains("game: m_stateLevelCompletedShowResult", stateOf(s));
        Assert.Contains("[MissionCompleteGUI]", s.run("screen"));
        int money = GameEngine.m_playerSystem.m_money;
        // two people, each paying 10 to 20 coins, give 20 to 40.
        Assert.InRange(money, 20, 40);
        Assert.Equal(2, GameEngine.m_playerSystem.m_rescued);

        // Next passes through the unlocked items screen before the next level's mission
        // instruction.
        s.run("click MissionCompleteButtonEvents.OnClickNext", "frames 5");
        Assert.Contains("game: m_stateShowUnlockedMapItemState", stateOf(s));
        Assert.Contains("Map Editor Items Unlocked!", s.run("screen"));
        s.run("click UnlockItemRewardButtonEvents.OnClickYes", "frames 5");
        Assert.Contains("world: 2 level: 1", stateOf(s));
        Assert.Contains("text MissionName: Country Road - 2", s.run("screen"));

        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        // the exact amount read before the restart has to come back from saved data.
        Assert.Contains("money: " + money, stateOf(s));
        Assert.Equal(2, GameEngine.m_playerSystem.m_rescued);
        Assert.True(GameEngine.m_worldLevelSystem.m_worldLevels[COUNTRY_ROAD].m_bMissionsCompleted[0]);
        Assert.True(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.checkItemUnlocked(DesignerSystem.OBJECT_HUMAN_0));
        // an island appears for each completed mission plus the next one, so one completion gives
        // two.
        Assert.Equal(2, GameEngine.m_worldLevelSystem.m_islandObjects.Count);
    }

    [Fact]
    public void replayStartsTheSameLevelAgain()
    {
        Session s = start();
        completeFirstLevel(s);
        // Replay also passes through the unlocked items screen, but it returns to level 0 with its
        // two people loaded again.
        s.run("click MissionCompleteButtonEvents.OnClickReplay", "frames 5");
        Assert.Contains("game: m_stateShowUnlockedMapItemState", stateOf(s));
        s.run("click UnlockItemRewardButtonEvents.OnClickYes", "frames 5");
        Assert.Contains("game: m_stateLevelInstruction", stateOf(s));
        Assert.Contains("world: 2 level: 0", stateOf(s));
        Assert.Equal(2, GameEngine.m_worldLevelSystem.m_worldLevels[COUNTRY_ROAD].m_currentObjects.Count);
    }

    [Fact]
    public void lastLevelOfAWorldGivesThePickedRewardAndOpensTheNextWorld()
    {
        Session s = start();
        LevelSystem world = GameEngine.m_worldLevelSystem.m_worldLevels[COUNTRY_ROAD];
        // every mission but the last is marked completed; turning to the next world and back
        // reloads world 2, so the islands for those missions exist when playIsland touches the
        // last one.
        int last = world.m_bMissionsCompleted.Count - 1;
        for (int i = 0; i < last; i++) world.m_bMissionsCompleted[i] = true;
        s.run("click LevelSelectionButtonEvents.OnClickNextWorld", "click LevelSelectionButtonEvents.OnClickPrevWorld");
        playIsland(s, last);
        rescueAll(s);
        s.run("frames 300");
        Assert.Contains("game: m_stateReward", stateOf(s));
        Assert.Same(GameEngine.m_rewardSystem.m_stateReward, GameEngine.m_rewardSystem.m_stateMachine.m_currentState);

        // the selected reward item is read before claiming it, so the check afterwards is about
        // the same item.
        int item = GameEngine.m_rewardSystem.m_selectionSystem.m_itemList[GameEngine.m_rewardSystem.m_selectionSystem.m_currentSelection];
        s.run("click RewardButtonEvents.OnClickClaimReward", "frames 400");
        Assert.True(GameEngine.m_playerSystem.checkItemExists(item));
        // a part that moves is shown in a demo first, the others go back to the islands
        Assert.Contains(GameEngine.m_demoSystem.checkDemoRequired(item) ? "game: m_stateRunSimulation" : "game: m_stateLevelSelection", stateOf(s));

        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        Assert.True(GameEngine.m_playerSystem.checkItemExists(item));
        Assert.True(GameEngine.m_worldLevelSystem.m_worldLevels[COUNTRY_ROAD].m_bRewardClaimed);
        // claiming the reward of world 2 unlocks world 3, and both facts survive a restart.
        Assert.True(GameEngine.m_worldLevelSystem.m_unlockedWorlds[COUNTRY_ROAD + 1]);
    }

    // the second level, in design mode, with a body and the knight's boot (the chest radar) placed
    static Session secondLevelWithBodyAndBoot()
    {
        Session s = start();
        completeFirstLevel(s);
        s.run("click MissionCompleteButtonEvents.OnClickNext", "frames 5", "click UnlockItemRewardButtonEvents.OnClickYes", "frames 5",
            "click MissionInstructionButtonEvents.OnClickPlay", "frames 400", "click PromptTutorialSkipButtonEvents.OnClickYes");
        // the type is written into the map grid first, then the physics object is built from that
        // cell with direction 0; the boot goes in the next cell along y.
        GameEngine.m_designerSystem.setMapDataAt(3, 3, DesignerSystem.OBJECT_CUSTOM_BODY_1);
        GameEngine.m_designerSystem.createPhysicsObjectAt(3, 3, 0);
        GameEngine.m_designerSystem.setMapDataAt(3, 4, DesignerSystem.OBJECT_KNIGHT_BOOT);
        GameEngine.m_designerSystem.createPhysicsObjectAt(3, 4, 0);
        return s;
    }

    [Fact]
    public void chestsAreCollectedByTheMachineAndShownOnTheRadar()
    {
        Session s = secondLevelWithBodyAndBoot();
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5");
        // the number of chests placed in a run varies, from 1 to 3.
        int chests = GameEngine.m_worldLevelSystem.m_platformObjects.Count;
        Assert.InRange(chests, 1, 3);
        string screen = s.run("screen");
        Assert.Contains("[ChestRadarGUI(Clone)]", screen);
        Assert.Contains("text Chest: " + chests, screen);

        int money = GameEngine.m_playerSystem.m_money;
        // the contact partner is the first visual child of the first designed object, the body
        // placed at (3, 3).
        GameObject body = GameEngine.m_designerSystem.m_designedObjects[0].transform.FindChild("Visual").GetChild(0).gameObject;
        int value = 0;
        // always takes index 0 and relies on each collected chest leaving the list; its value is
        // added before the contact that collects it.
        while (GameEngine.m_worldLevelSystem.m_platformObjects.Count > 0)
        {
            GameObject chest = GameEngine.m_worldLevelSystem.m_platformObjects[0];
            value += chest.GetComponent<PhysicsChest>().m_value;
            EngineLoop.contact(chest, body);
            s.run("frames 30");
        }
        // the money rises by exactly the sum of the collected chests' values.
        Assert.Equal(money + value, GameEngine.m_playerSystem.m_money);
        screen = s.run("screen");
        Assert.Contains("text Chest: 0", screen);
        // once the count reaches 0 the radar is no longer on screen.
        Assert.DoesNotContain("ChestRadarGUI", screen);
    }

    [Fact]
    public void aNewPlayersBodyOpensAChestInTheSecondLevelAndTheRescuePointStaysPut()
    {
        Session s = start();
        completeFirstLevel(s);
        s.run("click MissionCompleteButtonEvents.OnClickNext", "frames 5", "click UnlockItemRewardButtonEvents.OnClickYes", "frames 5",
            "click MissionInstructionButtonEvents.OnClickPlay", "frames 400", "click PromptTutorialSkipButtonEvents.OnClickYes");
        // the body is placed through the menu this time, as a new player would, not through the
        // designer calls of secondLevelWithBodyAndBoot.
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", DesignTests.cell(2, 2), "frames 2", "click MenuButtonEvent.OnClickRunSimulation", "frames 5");
        Vector3 rescuePoint = GameObject.Find("Object_20000(Clone)").transform.position;
        int chests = GameEngine.m_worldLevelSystem.m_platformObjects.Count;
        GameObject chest = GameEngine.m_worldLevelSystem.m_platformObjects[0];
        // the expected money is computed before the contact, from the first chest's value.
        int money = GameEngine.m_playerSystem.m_money + chest.GetComponent<PhysicsChest>().m_value;

        s.run("contact Object_0(Clone) " + chest.name, "frames 200");
        Assert.Equal(money, GameEngine.m_playerSystem.m_money);
        Assert.Contains("text Chest: " + (chests - 1), s.run("screen"));
        // the rescue point's position has to stay exactly equal after the chest has been opened.
        Assert.Equal(rescuePoint, GameObject.Find("Object_20000(Clone)").transform.position);
    }

    [Fact]
    public void luckyDrawSellsAPrizeForCoins()
    {
        Session s = secondLevelWithBodyAndBoot();
        s.run("click MenuButtonEvent.OnClickChest", "frames 5");
        Assert.Contains("game: m_stateChestLuckyDraw", stateOf(s));
        int money = GameEngine.m_playerSystem.m_money;
        // without enough money the purchase changes nothing and a button to earn coins by video
        // appears.
        s.run("click ChestLuckyDrawButtonEvents.OnClickBuyWithCoin", "frames 200");
        Assert.Equal(money, GameEngine.m_playerSystem.m_money);
        Assert.Contains("button Button_VideoToCoin", s.run("screen"));

        GameEngine.m_playerSystem.addMoney(500);
        // after 500 are added, the purchase brings money back to the amount before the top-up, so
        // a draw costs exactly 500.
        s.run("click ChestLuckyDrawButtonEvents.OnClickBuyWithCoin", "frames 200");
        Assert.Equal(money, GameEngine.m_playerSystem.m_money);
        int prize = GameEngine.m_chestLuckyDrawSystem.m_selectedItemType;
        Assert.True(GameEngine.m_playerSystem.checkItemExists(prize));
        Assert.Same(GameEngine.m_chestLuckyDrawSystem.m_stateShowPrize, GameEngine.m_chestLuckyDrawSystem.m_stateMachine.m_currentState);
        // the prize is drawn at random: a body has no name, as it has no description
        Text title = GameObject.Find("ChestLuckyDrawGUI").transform.Find("Title").GetComponentInChildren<Text>();
        // the title is compared with the language system's name for the prize, which may be empty.
        Assert.Equal(GameEngine.m_languageSystem.getObjectNameByType(prize), title.text);

        s.run("click ChestLuckyDrawButtonEvents.OnClickReturn", "frames 5");
        Assert.Contains("game: m_stateDesignMode", stateOf(s));
    }

    // ---- rules

    [Fact]
    public void islandsOfCountryRoadOpenOneByOneAndWorldTurningStopsAtTheEnds()
    {
        Session s = start();
        WorldLevelSystem wls = GameEngine.m_worldLevelSystem;
        // at the start only one island of Country Road is open.
        Assert.Single(wls.m_islandObjects);
        wls.m_worldLevels[COUNTRY_ROAD].m_bMissionsCompleted[0] = true;
        wls.reloadWorld(COUNTRY_ROAD);
        Assert.Equal(2, wls.m_islandObjects.Count);
        wls.m_worldLevels[COUNTRY_ROAD].m_bMissionsCompleted[1] = true;
        wls.reloadWorld(COUNTRY_ROAD);
        // with both missions done, every terrain type of the world has its island.
        Assert.Equal(wls.m_worldLevels[COUNTRY_ROAD].m_terrainTypes.Count, wls.m_islandObjects.Count);

        // from the map editor world one step back reaches world 1, where the Prev button is gone.
        wls.reloadWorld((int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL);
        s.run("click LevelSelectionButtonEvents.OnClickPrevWorld");
        Assert.Contains("world: 1 level: 0", stateOf(s));
        Assert.DoesNotContain("button Button_PrevWorld", s.run("screen"));
        // from the last world Next stays on world 10, the last of the 11 worlds in the ticket
        // table, and the Next button is gone.
        wls.reloadWorld(wls.m_worldLevels.Count - 1);
        s.run("click LevelSelectionButtonEvents.OnClickNextWorld");
        Assert.Contains("world: 10 level: 0", stateOf(s));
        Assert.DoesNotContain("button Button_NextWorld", s.run("screen"));
    }

    [Fact]
    public void ticketPricesRiseWithTheWorldsAndTheExactPriceIsEnough()
    {
        start();
        WorldLevelSystem wls = GameEngine.m_worldLevelSystem;
        // 11 prices, one per world, with the first three free and already unlocked.
        Assert.Equal(new[] { 0, 0, 0, 100, 100, 100, 200, 200, 200, 500, 1000 }, wls.m_worldTicketPrices.ToArray());
        Assert.Equal(new[] { true, true, true, false, false, false, false, false, false, false, false }, wls.m_unlockedWorlds.ToArray());

        // world 9 costs 500: 499 coins are refused, 500 unlock it and leave 0.
        wls.reloadWorld(9);
        GameEngine.m_playerSystem.addMoney(499);
        wls.buyTicket(GameEngine.m_playerSystem);
        Assert.False(wls.isUnlocked());
        GameEngine.m_playerSystem.addMoney(1);
        wls.buyTicket(GameEngine.m_playerSystem);
        Assert.True(wls.isUnlocked());
        Assert.Equal(0, GameEngine.m_playerSystem.m_money);

        // buying a ticket for a world already unlocked charges nothing.
        GameEngine.m_playerSystem.addMoney(1000);
        wls.buyTicket(GameEngine.m_playerSystem);
        Assert.Equal(1000, GameEngine.m_playerSystem.m_money);
    }

    [Fact]
    public void chestValueIsPaidOnceAndDoubledByTheKnightsGlove()
    {
        Session s = secondLevelWithBodyAndBoot();
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5");
        GameObject body = GameEngine.m_designerSystem.m_designedObjects[0].transform.FindChild("Visual").GetChild(0).gameObject;
        GameObject chest = GameEngine.m_worldLevelSystem.m_platformObjects[0];
        int value = chest.GetComponent<PhysicsChest>().m_value;
        // a single chest is worth 20 to 50 coins.
        Assert.InRange(value, 20, 50);

        GameEngine.setDoubleChestRewards(true);
        int money = GameEngine.m_playerSystem.m_money;
        // two contacts with the same chest pay only once, and the glove doubles that payment:
        // money + value * 2.
        EngineLoop.contact(chest, body);
        EngineLoop.contact(chest, body);
        Assert.Equal(money + value * 2, GameEngine.m_playerSystem.m_money);
        // the doubling is static on GameEngine, so it is switched off again before the next test
        // runs.
        GameEngine.setDoubleChestRewards(false);
    }

    [Fact]
    public void eachRescuedPersonPaysTenToTwentyCoinsAndTheLevelEndsWithTheLast()
    {
        Session s = start();
        playIsland(s, 0);
        // the first person at the rescue point pays 10 to 20 coins, and the simulation keeps
        // running.
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5", "contact Object_8000(Clone) Object_20000(Clone)");
        Assert.InRange(GameEngine.m_playerSystem.m_money, 10, 20);
        Assert.Contains("game: m_stateRunSimulation", stateOf(s));
        int money = GameEngine.m_playerSystem.m_money;
        // the second contact rescues the level's last person, so the level ends.
        s.run("contact Object_8000(Clone) Object_20000(Clone)");
        Assert.InRange(GameEngine.m_playerSystem.m_money - money, 10, 20);
        Assert.Contains("game: m_stateLevelCompleted", stateOf(s));
    }

    // the praise of a completed level and the narrator's words are drawn at random, some languages hold fewer of them;
    // a Malay player's controller buttons are labelled too
    [Fact]
    public void japaneseAndMalayPlayersAlwaysGetAPraiseANarratorsWordAndTheControllersLabels()
    {
        start();
        LanguageSystem language = GameEngine.m_languageSystem;
        foreach (int l in new[] { LanguageSystem.LANGUAGE_JAPANESE, LanguageSystem.LANGUAGE_MALAY }) {
            language.setLanguage(l);
            // 60 draws per language make an empty pick likely to turn up if there is one.
            for (int i = 0; i < 60; i++) {
                Assert.NotEmpty(language.getRandomPraiseText());
                Assert.NotEmpty(language.getTouchedNarratorText());
            }
        }
        // the label is read after the loop has left the language set to Malay, which the last
        // check confirms.
        Assert.Equal("Left", language.getControllerOperationNameByType(5300, 0));
        Assert.Equal(LanguageSystem.LANGUAGE_MALAY, language.getLanguage());
    }
}
