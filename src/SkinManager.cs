/*
 * Reskins a scene's UI when it starts, choosing one sprite set from the current sub-world name
 * held in GameState. Each branch of Start matches a group of names by exact, case-sensitive string
 * equality. It then loads eleven sprites from Resources under PF/PF_n/, one for each Image field
 * below, so every field must point at an object that carries an Image. After the sprites, each
 * branch writes the chosen folder name and two flags into static fields on Listen, so the choice
 * outlives this component.
 */
using UnityEngine;
using UnityEngine.UI;
public class SkinManager : MonoBehaviour
{

    /// <summary>
    /// Every branch except the first replaces the sprite on each of these eleven references.
    /// GetComponent&lt;Image&gt;() on an object without an Image gives no component, so the sprite
    /// assignment throws and stops Start before Listen is updated.
    /// </summary>
    public GameObject back;
    public GameObject RubyBalance;
    public GameObject bgPanel;
    public GameObject buttonSocial;
    public GameObject shuffle;
    public GameObject bk;
    public GameObject hint;
    public GameObject disk;
    public GameObject bg;
    public GameObject jia;
    
    /// <summary>
    /// The ad sprite loads from the same folder as the others, so every PF_n folder needs an asset
    /// named ad alongside the ten other names.
    /// </summary>
    public GameObject ad;
    public GameObject centerPoint;
  




    /// <summary>
    /// Runs once, when Unity starts the component, so the skin reflects the sub-world name at that
    /// moment. Changing GameState.currentSubWorldName later does not reskin anything until a new
    /// instance of this component starts.
    /// </summary>
    void Start()
    {
        // A null or unmatched name fails every comparison and falls to the final else, which
        // applies PF_11. For example, "gado gado" with a lowercase first letter does not match
        // "Gado gado", so it gets PF_11 rather than PF_8.
        string World = GameState.currentSubWorldName;

        // Worlds in this group keep the sprites the scene set, and Listen.cell, iswhite and
        // iswhitePan go back to the values they start the run with, whatever an earlier Start set.
        if (World == "Malicoco" || World == "Secret Spiral" || World == "Traviata")
        {
            // PF_11 is the same name the final else uses, so this group and unknown names report
            // the same cell and flags. They differ only in that this group keeps the sprites the
            // scene was built with.
            Listen.cell = "PF_11";
            Listen.iswhite = false;
            Listen.iswhitePan = false;
        }

        else if (World == "Fruity Robo" || World == "Fondue")
        {
            // Resources.Load looks in a Resources folder for the path PF/PF_2/back, without a file
            // extension. If no Sprite is found there, it returns null and the Image is left with
            // no sprite, and no error is raised.
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_2/ad");
            // Worked case: World "Fondue" lands here, loads every sprite from PF/PF_2/, and leaves
            // Listen.cell = "PF_2", iswhite = true and iswhitePan = true.
            Listen.cell = "PF_2";
            // In every branch the two flags are set together and to the same value. PF_2 through
            // PF_6 set them true, and the other branches set them false.
            Listen.iswhite = true;
            Listen.iswhitePan = true;
        }

        else if (World == "Bebinca" || World == "Dacquoise" || World == "Financier")
        {
            // Uses the same eleven asset names as the PF_2 branch with only the folder changed. If
            // one of these lines is dropped, that element keeps the sprite it had in the scene.
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_3/ad");
            // Holds the same folder name this branch loaded its sprites from.
            Listen.cell = "PF_3";
            Listen.iswhite = true;
            Listen.iswhitePan = true;
        }

        else if (World == "Mantecada" || World == "Tiramisu")
        {
            // Two world names share PF_4. Adding a world to a skin means adding another == test to
            // the matching condition here.
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_4/ad");
            Listen.cell = "PF_4";
            Listen.iswhite = true;
            Listen.iswhitePan = true;
        }

        else if (World == "Masor Tenga" || World == "Daab Chingri" || World == "Tomato Fish")
        {
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_5/ad");
            Listen.cell = "PF_5";
            Listen.iswhite = true;
            Listen.iswhitePan = true;
        }

        else if (World == "Crap Soup" || World == "Tuna Mousse")
        {
            // Matching is literal, so each name must be spelled exactly as GameState stores it for
            // this skin to apply.
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_6/ad");
            Listen.cell = "PF_6";
            Listen.iswhite = true;
            Listen.iswhitePan = true;
        }

        else if (World == "Creamy Pea" || World == "Avocado" || World == "Udon Salmon")
        {
            // From PF_7 onward the flags are false even though the sprites still come from each
            // branch's own folder. The flag value does not follow from the folder number; each
            // branch writes it out.
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_7/ad");
            Listen.cell = "PF_7";
            Listen.iswhite = false; 
            Listen.iswhitePan = false;
        }

        else if (World == "Waldorf" || World == "Gado gado")
        {
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_8/ad");
            Listen.cell = "PF_8";
            Listen.iswhite = false; 
            Listen.iswhitePan = false;
        }

        else if (World == "Sushi Japan" || World == "Pizza Italy" || World == "Pho Vietnam")
        {
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_9/ad");
            Listen.cell = "PF_9";
            Listen.iswhite = false;         
            Listen.iswhitePan = false;
        }

        else if (World == "Apple Pie US" || World == "Kimchi Korea")
        {
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_10/ad");
            Listen.cell = "PF_10";
            Listen.iswhite = false;
            Listen.iswhitePan = false;
        }

        else
        {
            // Fallback for every name not listed above, including null. It loads the PF_11
            // sprites, so PF/PF_11 must hold all eleven assets, even though the first group uses
            // the name PF_11 without loading anything from it.
            back.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/back");
            RubyBalance.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/rubyBalance");
            bgPanel.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/bgPanel");
            buttonSocial.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/buttonSocial");
            shuffle.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/shuffle");
            bk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/bk");
            hint.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/hint");
            disk.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/disk");
            bg.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/bg");
            jia.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/jia");
            ad.GetComponent<Image>().sprite = Resources.Load<Sprite>("PF/PF_11/ad");
            // Sets the same Listen values as the Malicoco group, so code that reads Listen.cell
            // cannot tell whether the PF_11 sprites were actually loaded.
            Listen.cell = "PF_11";
            Listen.iswhite = false; 
            Listen.iswhitePan = false;
        }
    }
    
}
