/*
 * Switches the title menu between its buttons, credits and directions panels by toggling their
 * objects, and starts or quits the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleScreenManager : MonoBehaviour
{
    public GameObject mainTitleScreenButtons;
  public GameObject creditsTitleScreenUI;
  public GameObject directionsScreenUI;
  public string sceneName;

  // Start is called before the first frame update
  void Start()
  {
    
  }

  /// <summary>
  /// Loads the scene whose name is set in sceneName.
  /// </summary>
  public void loadMainScene() {
    SceneManager.LoadScene(sceneName);
  }

  public void viewCredits() {
    mainTitleScreenButtons.SetActive(false);
    creditsTitleScreenUI.SetActive(true);
  }

  /// <summary>
  /// Turns off both sub panels, so it returns from either one.
  /// </summary>
  public void backToMainMenu() {
    mainTitleScreenButtons.SetActive(true);
    creditsTitleScreenUI.SetActive(false);
    directionsScreenUI.SetActive(false);
  }

  public void showDirections() {
    mainTitleScreenButtons.SetActive(false);
    directionsScreenUI.SetActive(true);
  }

  public void quitGame() {
    Application.Quit();
  }

  // Update is called once per frame
  void Update()
  {
    
  }
}
