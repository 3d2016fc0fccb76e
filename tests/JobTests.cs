using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
  private const string mainScene =
    "potatoes basePotato potatoTools washTool peelTool boilTool mashTool seasonTool whiskTool serveTool";

  /// <summary>
  /// A player on the title scene that has clicked the given buttons in turn.
  /// </summary>
  private static Player play(params string[] clicks) {
    Application.quitted = false;
    Player player = new Player();
    player.load("Title");
    foreach(string name in clicks) {
      player.click(name);
    }
    return player;
  }

  [Fact]
  public void startLoadsTheMainSceneWithNoToolHighlighted() {
    Assert.Equal(mainScene, play("start").shown());
  }
}
