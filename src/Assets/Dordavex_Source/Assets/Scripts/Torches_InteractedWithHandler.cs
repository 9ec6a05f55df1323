/*
 * Counts the torches the player lights and, when the fourth is lit, completes the torch objective
 * of the current level. button_interaction reads the torch number from the referenced
 * Simple_Torch_Interaction, marks it used, lights the matching child object, raises the shared
 * fire light's intensity and refreshes the on-screen counter. Update then polls the count each
 * frame and, for levels 7, 11, 13, 19, 26, 28, 33 and 36, runs a one-time completion block guarded
 * by once. The counter text is shown only on levels 7, 13, 19 and 36.
 */
using UnityEngine;
using UnityEngine.UI;

public class Torches_InteractedWithHandler : MonoBehaviour
{

    /// <summary>
    /// Rises by one per lit torch; reaching exactly 4 triggers completion in Update.
    /// </summary>
    [SerializeField]
    private int totalTorches_interacted;
    [SerializeField]
    private GameObject show_totalInteractedNumber;
    [SerializeField]
    private GameObject rtcFinalLevel_Complete;
    [SerializeField]
    private GameObject animatedWooden_Panel;
    /// <summary>
    /// Only the first entry is used, on level 13.
    /// </summary>
    public GameObject[] woodenPanels;
    public Simple_Torch_Interaction sti;
    public bool once;
    public Gameplay_Script_Handler gsh;
    public Objective_levels objL;
   
    // Use this for initialization
    void Start()
    {
        // Copies the objective handler from gsh, so gsh and its objL must already be set when this
        // runs.
        objL = gsh.objL;

        if (gsh.selectedLevel_Prefs == 7 || gsh.selectedLevel_Prefs == 13 || gsh.selectedLevel_Prefs == 19 || gsh.selectedLevel_Prefs == 36)
        {
            show_totalInteractedNumber.SetActive(true);
            // Shows the serialized starting count, for example "Torches To Light = 0 / 4" when it
            // is 0.
            show_totalInteractedNumber.transform.GetChild(0).GetComponent<Text>().text = "Torches To Light = " + totalTorches_interacted + " / " + 4;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Each level branch sets once first, so its effects run a single time although the count
        // stays at 4 on later frames. Levels 7 and 36 show the level-complete object, 13 the first
        // wooden panel, 19, 26, 28 and 33 the animated panel, and 11 nothing extra.
        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 7)
        {
            once = true;
            // Only level 7 plays this sound on completion.
            gsh.donotTrust.Play();
            sti.fireLight.GetComponent<Animator>().enabled = true;
            show_totalInteractedNumber.SetActive(false);
         
            rtcFinalLevel_Complete.SetActive(true);
            // The objective number is raised after changeObjective and before objectivePopUp, so
            // the popup runs with the new number.
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }

        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 11)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
        
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }

        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 13)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
            woodenPanels[0].SetActive(true);

            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }

        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 19)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
            animatedWooden_Panel.SetActive(true);
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }
        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 36)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
       
            rtcFinalLevel_Complete.SetActive(true);
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }
        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 26)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
            animatedWooden_Panel.SetActive(true);
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }

        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 28)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
            animatedWooden_Panel.SetActive(true);
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }

        if (once == false && totalTorches_interacted == 4 && gsh.selectedLevel_Prefs == 33)
        {

            once = true;
            sti.fireLight.GetComponent<Animator>().enabled = true;

            show_totalInteractedNumber.SetActive(false);
            animatedWooden_Panel.SetActive(true);
            objL.changeObjective();
            objL.currentObjective_Number += 1;
            objL.objectivePopUp();
        }



    }

    /// <summary>
    /// Rewrites the counter text; on levels where the counter was never activated, the change is to
    /// hidden text.
    /// </summary>
    void updateTorchLight_Counter()
    {
        show_totalInteractedNumber.transform.GetChild(0).GetComponent<Text>().text = "Torches To Light = " + totalTorches_interacted + " / " + 4;
    }

    /// <summary>
    /// Handles the interact press for whichever torch sti refers to. Torch N lights the first child
    /// of this object's child N−1, and each torch adds 2 to the fire light, so four torches raise
    /// it by 8. A torch number outside 1 to 4 changes nothing.
    /// </summary>
    public void button_interaction()
    {

        float torchID = sti.torchNumber;

        if (torchID == 1f)
        {
                sti.interactedWith = true;
                totalTorches_interacted++;
                sti.interactionButton.SetActive(false);
                // Level 11 shows no counter, so its text is left as it is.
                if (gsh.selectedLevel_Prefs != 11)
                {
                    updateTorchLight_Counter();
                }
                
                transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                sti.fireLight.GetComponent<Light>().intensity += 2f;
        }
        if (torchID == 2f)
        {
                sti.interactedWith = true;
                totalTorches_interacted++;
                sti.interactionButton.SetActive(false);
                if (gsh.selectedLevel_Prefs != 11)
                {
                    updateTorchLight_Counter();
                }
               
                transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
                sti.fireLight.GetComponent<Light>().intensity += 2f;
        }
        if (torchID == 3f)
        {
                sti.interactedWith = true;
                totalTorches_interacted++;
                sti.interactionButton.SetActive(false);
                if (gsh.selectedLevel_Prefs != 11)
                {
                    updateTorchLight_Counter();
                }
                transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
                sti.fireLight.GetComponent<Light>().intensity += 2f;
        }
        if (torchID == 4f)
        {
                sti.interactedWith = true;
                totalTorches_interacted++;
                sti.interactionButton.SetActive(false);
                if (gsh.selectedLevel_Prefs != 11)
                {
                    updateTorchLight_Counter();
                }
                transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
                sti.fireLight.GetComponent<Light>().intensity += 2f;
        }

    }
}
