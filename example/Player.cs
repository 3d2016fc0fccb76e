// The player: it does Unity's part for the scripts in src/ and no more. It builds the two scenes in
// code (scene files are not written), calls each component's Start as Unity does, clicks the shown
// button named on each line of standard input and prints what is shown.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player
{
  private static readonly string[] steps = {"wash", "peel", "boil", "mash", "season", "whisk", "serve"};
  private static readonly string[] potatoNames = {"basePotato", "washedPotato", "peeledPotato", "boiledPotato",
    "mashedPotato", "seasonedPotato", "whiskedPotato"};
  /// <summary>
  /// The loaded scene's objects in scene order, and its buttons with what their click calls.
  /// </summary>
  public List<GameObject> scene = new List<GameObject>();
  private List<KeyValuePair<GameObject, Action>> buttons = new List<KeyValuePair<GameObject, Action>>();
  public FlashbackManager flashback;
  public GameManager game;

  public static void Main() {
    Player player = new Player();
    player.load("Title");
    string line;
    while(!Application.quitted && (line = Console.ReadLine()) != null) {
      player.click(line.Trim());
    }
  }

  public void load(string sceneName) {
    SceneManager.requested = null;
    scene.Clear();
    buttons.Clear();
    if(sceneName == "Title") {
      buildTitle();
    } else if(sceneName == "Main") {
      buildMain();
    }
    Console.WriteLine(shown());
  }

  /// <summary>
  /// Only a shown button can be clicked; a click that asked for a scene loads it afresh.
  /// </summary>
  public void click(string name) {
    KeyValuePair<GameObject, Action> button = buttons.Find(b => b.Key.name == name && b.Key.activeInHierarchy);
    if(button.Key == null) {
      Console.WriteLine("No shown button named '" + name + "'.");
      return;
    }
    button.Value();
    if(SceneManager.requested != null) {
      load(SceneManager.requested);
    } else if(!Application.quitted) {
      Console.WriteLine(shown());
    }
  }

  /// <summary>
  /// Names of the shown objects in scene order, a yellow tool marked with *, text in quotes.
  /// </summary>
  public string shown() {
    List<string> names = new List<string>();
    foreach(GameObject shownObject in scene) {
      if(shownObject.activeInHierarchy) {
        Image image = shownObject.GetComponent<Image>();
        TextMeshProUGUI text = shownObject.GetComponent<TextMeshProUGUI>();
        names.Add(shownObject.name + (image != null && image.color.Equals(Color.yellow) ? "*" : "")
          + (text != null ? " \"" + text.text + "\"" : ""));
      }
    }
    return string.Join(" ", names);
  }

  private void buildTitle() {
    TitleScreenManager title = new GameObject("TitleScreenManager").AddComponent<TitleScreenManager>();
    GameObject mainButtons = add("mainTitleScreenButtons", null, true);
    button(add("start", mainButtons, true), title.loadMainScene);
    button(add("credits", mainButtons, true), title.viewCredits);
    button(add("directions", mainButtons, true), title.showDirections);
    button(add("quit", mainButtons, true), title.quitGame);
    button(add("back", add("creditsTitleScreenUI", null, false), true), title.backToMainMenu);
    button(add("back", add("directionsScreenUI", null, false), true), title.backToMainMenu);
    title.sceneName = "Main";
    join(title);
  }

  private void buildMain() {
    GameObject flashbackObject = new GameObject("FlashbackManager");
    flashback = flashbackObject.AddComponent<FlashbackManager>();
    game = new GameObject("GameManager").AddComponent<GameManager>();
    GameObject potatoes = add("potatoes", null, true);
    for(int i = 0; i < potatoNames.Length; i++) {
      button(add(potatoNames[i], potatoes, i == 0), game, steps[i] + "Potato");
    }
    GameObject potatoTools = add("potatoTools", null, true);
    game.toolButtons = new GameObject[steps.Length];
    for(int i = 0; i < steps.Length; i++) {
      game.toolButtons[i] = add(steps[i] + "Tool", potatoTools, true);
      game.toolButtons[i].AddComponent<Image>();
      button(game.toolButtons[i], game, "select" + char.ToUpper(steps[i][0]) + steps[i].Substring(1) + "Tool");
    }
    for(int i = 1; i < steps.Length; i++) {
      add(steps[i] + "Background", null, false);
    }
    add("flashBackText", null, false).AddComponent<TextMeshProUGUI>();
    button(add("leftArrow", null, false), flashback.pressLeftArrow);
    button(add("rightArrow", null, false), flashback.pressRightArrow);
    flashback.peelFlashback = new string[] {"Peel page 1", "Peel page 2", "Peel page 3"};
    flashback.boilFlashback = new string[] {"Boil page 1", "Boil page 2"};
    flashback.mashFlashback = new string[] {"Mash page 1", "Mash page 2", "Mash page 3"};
    flashback.seasonFlashback = new string[] {"Season page 1", "Season page 2"};
    flashback.whiskFlashback = new string[] {"Whisk page 1", "Whisk page 2", "Whisk page 3"};
    flashback.serveSequence = new string[] {"Serve page 1", "Serve page 2"};
    flashback.titleSceneName = "Title";
    game.FlashbackManager = flashbackObject;
    join(flashback);
    join(game);
  }

  private GameObject add(string name, GameObject parent, bool active) {
    GameObject added = new GameObject(name, parent);
    added.SetActive(active);
    scene.Add(added);
    return added;
  }

  private void button(GameObject pressed, Action onClick) {
    buttons.Add(new KeyValuePair<GameObject, Action>(pressed, onClick));
  }

  private void button(GameObject pressed, MonoBehaviour target, string method) {
    button(pressed, (Action)Delegate.CreateDelegate(typeof(Action), target, method));
  }

  /// <summary>
  /// Sets each GameObject field of a component to the scene object of that name, if there is one,
  /// as a scene file's references would, then calls its Start as Unity does.
  /// </summary>
  private void join(MonoBehaviour component) {
    foreach(FieldInfo field in component.GetType().GetFields()) {
      GameObject named = scene.Find(o => o.name == field.Name);
      if(field.FieldType == typeof(GameObject) && named != null) {
        field.SetValue(component, named);
      }
    }
    component.GetType().GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(component, null);
  }
}
