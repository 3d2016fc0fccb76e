/*
 * Drives the player by clicking named buttons and checks the string its shown method returns, so
 * each assertion reads the screen as a user would. play resets the static quit flag, loads the
 * title scene and then clicks in turn. cook builds on play: it pairs each tool with the potato of
 * the same index and pages every flashback shut before the next step. capture redirects console
 * output so that logged messages can be checked. Expected screens come from titleScene and
 * mainScene by Replace, such as the star that marks a highlighted tool.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
  /// <summary>
  /// The back buttons are absent because their panels start hidden, and shown lists only objects
  /// that are active in the hierarchy.
  /// </summary>
  private const string titleScene = "mainTitleScreenButtons start credits directions quit";
  private const string mainScene =
    "potatoes basePotato potatoTools washTool peelTool boilTool mashTool seasonTool whiskTool serveTool";
  /// <summary>
  /// potatoes and tools line up by index: tools[i] is applied to potatoes[i], and potatoes[i + 1]
  /// is what then shows.
  /// </summary>
  private static readonly string[] potatoes = {"basePotato", "washedPotato", "peeledPotato", "boiledPotato",
    "mashedPotato", "seasonedPotato", "whiskedPotato"};
  private static readonly string[] tools = {"washTool", "peelTool", "boilTool", "mashTool", "seasonTool",
    "whiskTool", "serveTool"};

  /// <summary>
  /// A player on the title scene that has clicked the given buttons in turn.
  /// </summary>
  private static Player play(params string[] clicks) {
    // Application.quitted is static, and quitClosesThePlayer leaves it set, so each new player
    // starts by clearing it.
    Application.quitted = false;
    Player player = new Player();
    player.load("Title");
    foreach(string name in clicks) {
      player.click(name);
    }
    return player;
  }

  /// <summary>
  /// A player in the main scene after the first steps with the right tools, each flashback paged shut.
  /// </summary>
  private static Player cook(int steps) {
    Player player = play("start");
    for(int i = 0; i < steps; i++) {
      player.click(tools[i]);
      player.click(potatoes[i]);
      // Pages until the right arrow is hidden. For peel's three pages that takes three presses:
      // two to reach page 3 and one to close it.
      while(player.shown().Contains("rightArrow")) {
        player.click("rightArrow");
      }
    }
    return player;
  }

  private static StringWriter capture() {
    StringWriter log = new StringWriter();
    // Tests call this after their setup clicks, so the log holds only what the clicks under test
    // print.
    System.Console.SetOut(log);
    return log;
  }

  [Fact]
  public void startLoadsTheMainSceneWithNoToolHighlighted() {
    Assert.Equal(mainScene, play("start").shown());
  }

  [Theory]
  [InlineData("credits", "creditsTitleScreenUI")]
  [InlineData("directions", "directionsScreenUI")]
  public void panelReplacesTheButtonsAndBackBringsThemBack(string button, string panel) {
    Player player = play(button);
    Assert.Equal(panel + " back", player.shown());
    player.click("back");
    Assert.Equal(titleScene, player.shown());
  }

  [Fact]
  public void quitClosesThePlayer() {
    play("quit");
    Assert.True(Application.quitted);
  }

  [Fact]
  public void onlyThePickedToolIsHighlighted() {
    Player player = play("start", "washTool");
    Assert.Equal(mainScene.Replace("washTool", "washTool*"), player.shown());
    player.click("peelTool");
    Assert.Equal(mainScene.Replace("peelTool", "peelTool*"), player.shown());
    // Clicking the picked tool again drops the highlight, and the test expects defaultTool to be
    // true afterwards.
    player.click("peelTool");
    Assert.Equal(mainScene, player.shown());
    Assert.True(player.game.defaultTool);
  }

  [Fact]
  public void rightToolsCookThePotatoAndAWrongToolOnlyDropsTheSelection() {
    // Peel on the unwashed potato is the wrong tool, so the potato stays basePotato and the
    // selection is dropped.
    Player player = play("start", "peelTool", "basePotato");
    Assert.Equal(mainScene, player.shown());
    Assert.True(player.game.defaultTool);
    for(int i = 1; i < potatoes.Length; i++) {
      // For example, cook(3) washes, peels and boils, so boiledPotato takes basePotato's place in
      // the screen.
      Assert.Equal(mainScene.Replace("basePotato", potatoes[i]), cook(i).shown());
    }
  }

  [Fact]
  public void flashbackPagesBothWaysAndClosesPastItsLastPage() {
    Player player = cook(1);
    player.click("peelTool");
    player.click("washedPotato");
    Assert.Equal("peelBackground flashBackText \"Peel page 1\" leftArrow rightArrow", player.shown());
    // A left press on the first page stays on page 1.
    player.click("leftArrow");
    Assert.Contains("\"Peel page 1\"", player.shown());
    player.click("rightArrow");
    player.click("rightArrow");
    Assert.Contains("\"Peel page 3\"", player.shown());
    player.click("leftArrow");
    Assert.Contains("\"Peel page 2\"", player.shown());
    player.click("rightArrow");
    player.click("rightArrow");
    Assert.Equal(mainScene.Replace("basePotato", "peeledPotato"), player.shown());
  }

  [Fact]
  public void servingShowsTheServeSequenceThenTheTitleScene() {
    Player player = cook(6);
    StringWriter log = capture();
    player.click("serveTool");
    player.click("whiskedPotato");
    Assert.Contains("Reached end!", log.ToString());
    Assert.Equal("serveBackground flashBackText \"Serve page 1\" leftArrow rightArrow", player.shown());
    player.click("rightArrow");
    player.click("rightArrow");
    Assert.Equal(titleScene, player.shown());
  }

  [Fact]
  public void stepInTheWrongStateOnlyLogs() {
    Player player = play("start", "boilTool");
    StringWriter log = capture();
    // Called directly, because this step has no shown button in this state.
    player.game.boilPotato();
    Assert.Contains("Error, check access to boilPotato function.", log.ToString());
    Assert.Equal(mainScene.Replace("boilTool", "boilTool*"), player.shown());
  }

  [Fact]
  public void flashbackWithoutPagesOfItsOwnShowsOnePageAndClosesOnTheFirstRightPress() {
    Player player = play("start");
    player.flashback.initiateFlashback(7);
    Assert.Equal("peelBackground flashBackText \"Error, should not have reached here.\" leftArrow rightArrow",
      player.shown());
    player.click("rightArrow");
    Assert.Equal(mainScene, player.shown());

    player = cook(1);
    // An empty page list shows empty text, and one right press still closes it and advances the
    // potato.
    player.flashback.peelFlashback = new string[0];
    player.click("peelTool");
    player.click("washedPotato");
    Assert.Equal("peelBackground flashBackText \"\" leftArrow rightArrow", player.shown());
    player.click("rightArrow");
    Assert.Equal(mainScene.Replace("basePotato", "peeledPotato"), player.shown());
  }
}
