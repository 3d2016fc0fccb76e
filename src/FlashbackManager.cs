/*
 * Shows a sequence of text lines over a background panel, one line at a time, while hiding the
 * potato and its tools. GameManager calls initiateFlashback with 1 to 6 to pick the lines and
 * background, the arrow buttons step through them, and stepping past the last line calls
 * exitFlashback to restore the potato view.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class FlashbackManager : MonoBehaviour
{
  private string[] currentFlashback;
  private GameObject currentBackground;
  public string[] peelFlashback;
  public string[] boilFlashback;
  public string[] mashFlashback;
  public string[] seasonFlashback;
  public string[] whiskFlashback;
  public string[] serveSequence;
  public GameObject peelBackground;
  public GameObject boilBackground;
  public GameObject mashBackground;
  public GameObject seasonBackground;
  public GameObject whiskBackground;
  public GameObject serveBackground;
  /// <summary>
  /// Counts the lines shown so far, so it is also the array position of the next line; with three
  /// lines it runs 1, 2, 3, and the next right press exits.
  /// </summary>
  public int index;
  public GameObject flashBackText;
  public GameObject leftArrow;
  public GameObject rightArrow;
  public GameObject potatoes;
  public GameObject potatoTools;
  private bool lastSequence;
  public string titleSceneName;


  
    // Start is called before the first frame update
    void Start()
    {
      index = 0;
      currentBackground = peelBackground;
      lastSequence = false;
    }

    /// <summary>
    /// Any other number shows a single error line over the peel background. Only 6 sets
    /// lastSequence, and only Start clears it.
    /// </summary>
    public void initiateFlashback(int flashbackNum) {
      if(flashbackNum == 1) {
        currentFlashback = peelFlashback;
        currentBackground = peelBackground;
      } else if(flashbackNum == 2) {
        currentFlashback = boilFlashback;
        currentBackground = boilBackground;
      } else if(flashbackNum == 3) {
        currentFlashback = mashFlashback;
        currentBackground = mashBackground;
      } else if(flashbackNum == 4) {
        currentFlashback = seasonFlashback;
        currentBackground = seasonBackground;
      } else if(flashbackNum == 5) {
        currentFlashback = whiskFlashback;
        currentBackground = whiskBackground;
      } else if(flashbackNum == 6) {
        currentFlashback = serveSequence;
        currentBackground = serveBackground;
        lastSequence = true;
      } else {
        currentFlashback = new string[] {"Error, should not have reached here."};
        currentBackground = peelBackground;
      }

      // An empty array leaves the text blank, but index is still set to 1, so the first right
      // press exits.
      if(currentFlashback.Length != 0) {
            flashBackText.GetComponent<TextMeshProUGUI>().text = currentFlashback[0];
        } else {
            flashBackText.GetComponent<TextMeshProUGUI>().text = "";
        }

        index = 1;
        currentBackground.SetActive(true);
        flashBackText.SetActive(true);
        rightArrow.SetActive(true);
        leftArrow.SetActive(true);
        potatoes.SetActive(false);
        potatoTools.SetActive(false);
    }

    public void pressRightArrow() {
      if(currentFlashback.Length > index) {
        flashBackText.GetComponent<TextMeshProUGUI>().text = currentFlashback[index];
        index++;
      } else {
        // On the final sequence the title scene is loaded as well as the panels being hidden.
        if(lastSequence) {
          SceneManager.LoadScene(titleSceneName);
        }
        exitFlashback();
      }
    }

    public void pressLeftArrow() {
      // Never steps before the first line; from index 3 it moves to 2 and shows
      // currentFlashback[1].
      if(index > 1) {
        index--;
        flashBackText.GetComponent<TextMeshProUGUI>().text = currentFlashback[index - 1];
      }
    }

    /// <summary>
    /// Hides whichever background initiateFlashback last chose.
    /// </summary>
    public void exitFlashback() {
      flashBackText.SetActive(false);
      currentBackground.SetActive(false);
      rightArrow.SetActive(false);
      leftArrow.SetActive(false);
      potatoes.SetActive(true);
      potatoTools.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
