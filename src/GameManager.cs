/*
 * Runs the potato preparation as a fixed chain of seven steps: wash, peel, boil, mash, season,
 * whisk and serve. The select methods pick one tool at a time and turn it off again on a second
 * press. Each step method succeeds only if its own tool is selected and potatoState holds that
 * step's number; it then swaps the visible potato object and advances the state by one. Steps from
 * peel onward open FlashbackManager sequences 1 to 6 on the object held in the FlashbackManager
 * field. Every select and step method ends with updateColors, which highlights the selected tool's
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Must carry a FlashbackManager component, which the step methods look up on each call.
    /// </summary>
    public GameObject FlashbackManager;

    /// <summary>
    /// True when no tool is chosen; the select and step methods keep at most one of these eight
    /// flags true.
    /// </summary>
    public bool defaultTool;
    public bool washTool;
    public bool peelTool;
    public bool boilTool;
    public bool mashTool;
    public bool seasonTool;
    public bool whiskTool;
    public bool serveTool;

    public GameObject basePotato;
    public GameObject washedPotato;
    public GameObject peeledPotato;
    public GameObject boiledPotato;
    public GameObject mashedPotato;
    public GameObject seasonedPotato;
    public GameObject whiskedPotato;
    /// <summary>
    /// Number of completed steps, from 0 at Start to 7 after serving; step N runs only when it
    /// equals N-1, e.g. boilPotato needs 2 and leaves 3.
    /// </summary>
    private int potatoState;

    /// <summary>
    /// updateColors indexes this 0 to 6 in wash, peel, boil, mash, season, whisk, serve order, so
    /// it needs at least seven entries, each with an Image.
    /// </summary>
    public GameObject[] toolButtons;


    // Start is called before the first frame update
    void Start()
    {
        // Begins before the first step, with only the default tool chosen.
        potatoState = 0;
        defaultTool = true;
        washTool = false;
        peelTool = false;
        boilTool = false;
        mashTool = false;
        seasonTool = false;
        whiskTool = false;
        serveTool = false;
    }

    /// <summary>
    /// A second press on the selected tool drops back to the default tool; otherwise the wash tool
    /// replaces whatever was chosen. The other select methods follow the same pattern for their own
    /// flag.
    /// </summary>
    public void selectWashTool() {
        if(washTool) {
            washTool = false;
            defaultTool = true;
        } else {
            washTool = true;
            defaultTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        }
        updateColors();
    }

    public void selectPeelTool() {
        if(peelTool) {
            peelTool = false;
            defaultTool = true;
        } else {
            peelTool = true;
            defaultTool = false;
            washTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        }
        updateColors();
    }

    public void selectBoilTool() {
        if(boilTool) {
            boilTool = false;
            defaultTool = true;
        } else {
            boilTool = true;
            defaultTool = false;
            washTool = false;
            peelTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        }
        updateColors();
    }

    public void selectMashTool() {
        if(mashTool) {
            mashTool = false;
            defaultTool = true;
        } else {
            mashTool = true;
            defaultTool = false;
            washTool = false;
            peelTool = false;
            boilTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        }
        updateColors();
    }

    public void selectSeasonTool() {
        if(seasonTool) {
            seasonTool = false;
            defaultTool = true;
        } else {
            seasonTool = true;
            defaultTool = false;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            whiskTool = false;
            serveTool = false;
        }
        updateColors();
    }

    public void selectWhiskTool() {
        if(whiskTool) {
            whiskTool = false;
            defaultTool = true;
        } else {
            whiskTool = true;
            defaultTool = false;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            serveTool = false;
        }
        updateColors();
    }

    public void selectServeTool() {
        if(serveTool) {
            serveTool = false;
            defaultTool = true;
        } else {
            serveTool = true;
            defaultTool = false;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
        }
        updateColors();
    }

    /// <summary>
    /// Has three outcomes. The right tool at state 0 advances to 1 and swaps basePotato for
    /// washedPotato. A wrong tool at state 0 just clears the chosen tool. Any other state prints an
    /// error and leaves the tools as they are. The later step methods follow this pattern with
    /// their own state.
    /// </summary>
    public void washPotato() {
        if(washTool && potatoState == 0) {
            basePotato.SetActive(false);
            potatoState = 1;
            // The tool is released after use, so the next step needs a fresh tool press.
            washTool = false;
            defaultTool = true;
            washedPotato.SetActive(true);
        } else if (potatoState == 0) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            // Reached once the potato is past this step, e.g. at state 3.
            print("Error, check access to washPotato function.\n");
        }
        updateColors();
    }

    public void peelPotato() {
        if(peelTool && potatoState == 1) {
            washedPotato.SetActive(false);
            potatoState = 2;
            peelTool = false;
            defaultTool = true;
            peeledPotato.SetActive(true);
            // The flashback hides the potatoes and potato tools objects until the player steps
            // past its last line.
            FlashbackManager.GetComponent<FlashbackManager>().initiateFlashback(1);
        } else if (potatoState == 1) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            print("Error, check access to peelPotato function.\n");
        }
        updateColors();
    }

    public void boilPotato() {
        if(boilTool && potatoState == 2) {
            peeledPotato.SetActive(false);
            potatoState = 3;
            boilTool = false;
            defaultTool = true;
            boiledPotato.SetActive(true);
            FlashbackManager.GetComponent<FlashbackManager>().initiateFlashback(2);
        } else if (potatoState == 2) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            print("Error, check access to boilPotato function.\n");
        }
        updateColors();
    }

    public void mashPotato() {
        if(mashTool && potatoState == 3) {
            boiledPotato.SetActive(false);
            potatoState = 4;
            mashTool = false;
            defaultTool = true;
            mashedPotato.SetActive(true);
            FlashbackManager.GetComponent<FlashbackManager>().initiateFlashback(3);
        } else if (potatoState == 3) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            print("Error, check access to mashPotato function.\n");
        }
        updateColors();
    }

    public void seasonPotato() {
        if(seasonTool && potatoState == 4) {
            mashedPotato.SetActive(false);
            potatoState = 5;
            seasonTool = false;
            defaultTool = true;
            seasonedPotato.SetActive(true);
            FlashbackManager.GetComponent<FlashbackManager>().initiateFlashback(4);
        } else if (potatoState == 4) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            print("Error, check access to seasonPotato function.\n");
        }
        updateColors();
    }

    public void whiskPotato() {
        if(whiskTool && potatoState==5) {
            seasonedPotato.SetActive(false);
            potatoState = 6;
            whiskTool = false;
            defaultTool = true;
            whiskedPotato.SetActive(true);
            FlashbackManager.GetComponent<FlashbackManager>().initiateFlashback(5);
        } else if (potatoState == 5) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            print("Error, check access to whiskPotato function.\n");
        }
        updateColors();
    }

    public void servePotato() {
        // Serving hides the whisked potato without showing a new one, and state 7 matches no step,
        // so any later step call prints its error.
        if(serveTool && potatoState == 6) {
            whiskedPotato.SetActive(false);
            potatoState = 7;
            serveTool = false;
            defaultTool = true;
            print("Reached end!\n");
            // Sequence 6 is the last one; when the player steps past its end, FlashbackManager
            // loads the title scene.
            FlashbackManager.GetComponent<FlashbackManager>().initiateFlashback(6);
        } else if (potatoState == 6) {
            defaultTool = true;
            washTool = false;
            peelTool = false;
            boilTool = false;
            mashTool = false;
            seasonTool = false;
            whiskTool = false;
            serveTool = false;
        } else {
            print("Error, check access to servePotato function.\n");
        }
        updateColors();
    }

    /// <summary>
    /// Rewrites all seven buttons on every call. The selected tool's button turns yellow and the
    /// rest get the fixed unselected color, so with the default tool none is highlighted.
    /// </summary>
    public void updateColors() {
        if(washTool) {
            toolButtons[0].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[0].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }

        if(peelTool) {
            toolButtons[1].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[1].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }

        if(boilTool) {
            toolButtons[2].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[2].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }

        if(mashTool) {
            toolButtons[3].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[3].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }

        if(seasonTool) {
            toolButtons[4].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[4].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }

        if(whiskTool) {
            toolButtons[5].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[5].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }

        if(serveTool) {
            toolButtons[6].GetComponent<Image>().color = Color.yellow;
        } else {
            toolButtons[6].GetComponent<Image>().color = new Color(255.0f,255.0f,255.0f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
