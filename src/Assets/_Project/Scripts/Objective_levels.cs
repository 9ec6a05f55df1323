/*
 * Tracks and displays a level's objective list. objectiveTextAssign fills up to six text slots
 * chosen by gsh.selectedLevel_Prefs, intializeObjective shows check-mark rows 0 through
 * currentObjective_Number with that text, and changeObjective ticks the current row's Toggle.
 * Callers such as the raft script tick, increment currentObjective_Number, then call
 * objectivePopUp, so the list grows by one row each time. For levels 9, 17, 25, 30, 31 and 35 it
 * also steers a WolfObjective_LookAt target through per-level Transform arrays, starting at index
 * 0 in Start and stepping with changeWolf_ObjectiveArrow.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Objective_levels : MonoBehaviour
{
    public GameObject objectivePanel;
    public Gameplay_Script_Handler gsh;
    /// <summary>
    /// currentObjective_Number is the zero-based index of the active objective; it picks both the
    /// row ticked by changeObjective and the last row shown by intializeObjective.
    /// currentWolf_Objective indexes the current level's Transform array for the arrow target.
    /// </summary>
    public int totalObjectives_inCurrentLevel, currentObjective_Number,currentWolf_Objective;
    /// <summary>
    /// One row per objective slot. Each row needs a Toggle component and a Text on its second child
    /// (child index 1), and the array needs an entry for every objective index that is reached.
    /// </summary>
    public GameObject[] objectivePanel_childCheckMarks;
    
    /// <summary>
    /// Replaced in Start by a fresh six-slot array, so values set in the Inspector are discarded;
    /// slots a level doesn't fill stay null.
    /// </summary>
    public string[] objective_dialoug_Obj;
    /// <summary>
    /// One array per arrow level, where entry n is the target for wolf objective n, so each array
    /// needs an entry for every value currentWolf_Objective reaches. On level 9, entry 1 is
    /// overwritten at runtime.
    /// </summary>
    public Transform[] level9_Objectives,level17_Objectives,level25_Objectives,level30_Objectives,level31_Objectives,level35_Objectives;
    public WolfObjective_LookAt woLA;

    void Start()
    {
        // Six slots match the longest objective lists written below (levels 7, 11 and 26); writing
        // or reading index 6 or higher throws IndexOutOfRangeException.
        objective_dialoug_Obj = new string[6];
        // Only these six levels point the arrow; for all other levels woLA is not touched here.
        if (gsh.selectedLevel_Prefs == 9 || gsh.selectedLevel_Prefs == 17 || gsh.selectedLevel_Prefs == 25 || gsh.selectedLevel_Prefs == 30 || gsh.selectedLevel_Prefs == 31 || gsh.selectedLevel_Prefs == 35)
        {
            currentWolf_Objective = 0;
            // Each case aims at entry 0 of its level's array, because currentWolf_Objective was
            // just reset to 0.
            switch (gsh.selectedLevel_Prefs)
            {
                case 9:
                    woLA.target = level9_Objectives[currentWolf_Objective];
                    break;
                case 17:
                    woLA.target = level17_Objectives[currentWolf_Objective];
                    break;
                case 25:
                    woLA.target = level25_Objectives[currentWolf_Objective];
                    break;
                case 30:
                    woLA.target = level30_Objectives[currentWolf_Objective];
                    break;
                case 31:
                    woLA.target = level31_Objectives[currentWolf_Objective];
                    break;
                case 35:
                    woLA.target = level35_Objectives[currentWolf_Objective];
                    break;
                        
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows the panel, then fills the texts before building the rows, because intializeObjective
    /// copies from objective_dialoug_Obj and would otherwise copy stale or null slots.
    /// </summary>
    public void objectivePopUp() {
        objectivePanel.SetActive(true);
        objectiveTextAssign();
        assignObjective();

    }
    /// <summary>
    /// Same refresh as objectivePopUp but without activating objectivePanel, so the rows update
    /// whether or not the panel is visible.
    /// </summary>
    public void objectivePopUp2()
    {
        objectiveTextAssign();
        assignObjective();

    }
    public void objectiveClose() {
        objectivePanel.SetActive(false);
    }
    /// <summary>
    /// Every level from 1 to 36 makes the same call with currentObjective_Number; any other level
    /// number falls through the switch, and no rows are shown or updated.
    /// </summary>
    public void assignObjective() {
        switch (gsh.selectedLevel_Prefs)
        {
            case 1:
                // level 1 has 1 objectives
                intializeObjective(currentObjective_Number); //Find Shelter 
                break;
            case 2:
                //level 2 has 2 objectives
                intializeObjective(currentObjective_Number);//Find Food and Water.
                break;
            case 3:
                intializeObjective(currentObjective_Number);//level 3 has 5 objectives
                break;
            case 4:
                intializeObjective(currentObjective_Number);//level 4 has 2 objectives
                break;
            case 5:
                intializeObjective(currentObjective_Number);//level 5 has 3 objectives
                break;
            case 6:
                intializeObjective(currentObjective_Number);// level 6 has 3 objectives
                break;
            case 7:
                intializeObjective(currentObjective_Number);//level 7 has 6 objectives
                break;
            case 8:
                intializeObjective(currentObjective_Number);//level 8 has 3 objectives
                break;
            case 9:
                intializeObjective(currentObjective_Number);//level 9 has 3 objectives
                break;
            case 10:
                intializeObjective(currentObjective_Number);//level 10 has 3 objectives
                break;
            case 11:
                intializeObjective(currentObjective_Number);//level 11 has 6 objectives
                break;
            case 12:
                intializeObjective(currentObjective_Number);//level 12 has 5 objectives
                break;
            case 13:
                intializeObjective(currentObjective_Number);//level 13 has 3 objectives
                break;
            case 14:
                intializeObjective(currentObjective_Number);//level 14 has 3 objectives
                break;
            case 15:
                intializeObjective(currentObjective_Number);//level 15 has 3 objectives
                break;
            case 16:
                intializeObjective(currentObjective_Number);//level 16 has 3 objectives
                break;
            case 17:
                intializeObjective(currentObjective_Number);//level 17 has 3 objectives
                break;
            case 18:
                intializeObjective(currentObjective_Number);//level 18 has 3 objectives
                break;
            case 19:
                intializeObjective(currentObjective_Number);//level 19 has 4 objectives
                break;
            case 20:
                intializeObjective(currentObjective_Number);//level 20 has 3 objectives
                break;
            case 21:
                intializeObjective(currentObjective_Number);//level 21 has 3 objectives
                break;
            case 22:
                intializeObjective(currentObjective_Number);//level 22 has 3 objectives
                break;
            case 23:
                intializeObjective(currentObjective_Number);//level 23 has 2 objectives
                break;
            case 24:
                intializeObjective(currentObjective_Number);//level 24 has 5 objectives
                break;
            case 25:
                intializeObjective(currentObjective_Number);//level 25 has 3 objectives
                break;
            case 26:
                intializeObjective(currentObjective_Number);//level 26 has 6 objectives
                break;
            case 27:
                intializeObjective(currentObjective_Number);//level 27 has 3 objectives
                break;
            case 28:
                intializeObjective(currentObjective_Number);//level 28 has 4 objectives
                break;
            case 29:
                intializeObjective(currentObjective_Number);//level 29 has 2 objectives
                break;
            case 30:
                intializeObjective(currentObjective_Number);//level 30 has 2 objectives
                break;
            case 31:
                intializeObjective(currentObjective_Number);//level 31 has 2 objectives
                break;
            case 32:
                intializeObjective(currentObjective_Number);//level 32 has 4 objectives
                break;
            case 33:
                intializeObjective(currentObjective_Number);//level 33 has 5 objectives
                break;
            case 34:
                intializeObjective(currentObjective_Number);//level 34 has 3 objectives
                break;
            case 35:
                intializeObjective(currentObjective_Number);//level 35 has 3 objectives
                break;
            case 36:
                intializeObjective(currentObjective_Number);//level 36 has 2 objectives
                break;
        }
    }
    /// <summary>
    /// Writes the selected level's objective texts into slots 0 upward in play order, so a slot
    /// index is the objective number used by intializeObjective and changeObjective. A level with n
    /// objectives fills slots 0 to n-1; level 3, for example, fills 0 to 4. A level number outside
    /// 1 to 36 leaves the array as it was.
    /// </summary>
    void objectiveTextAssign() {
        switch (gsh.selectedLevel_Prefs)
        {
            case 1:
                // level 1 has 1 objectives
                objective_dialoug_Obj[0] = "Find Shelter.";
                break;
            case 2:
                //level 2 has 2 objectives
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Return to the cave";
                break;
            case 3:
                objective_dialoug_Obj[0] = "Head to the plane wreckage.";
                objective_dialoug_Obj[1] = "Pick up axe";
                objective_dialoug_Obj[2] = "Pick up any 2 weapons";
                objective_dialoug_Obj[3] = "Pick up the radio.";
                objective_dialoug_Obj[4] = "Return to the cave";
                break;
            case 4:
                objective_dialoug_Obj[0] = "Chop 5 trees to collect wood";
                objective_dialoug_Obj[1] = "Return to the cave";
                break;
            case 5:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Tame the wolf";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 6:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Seek help from the survior.";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            // "Return to the cave" sits in both slot 3 and slot 5 here, so the same text can be
            // two separate objectives, each with its own check mark.
            case 7:
                objective_dialoug_Obj[0] = "Find out what happened to the person";
                objective_dialoug_Obj[1] = "Hunt buffalo to get meat";
                objective_dialoug_Obj[2] = "Find Water";
                objective_dialoug_Obj[3] = "Return to the cave";
                objective_dialoug_Obj[4] = "Light the 4 torches outside the cave";
                objective_dialoug_Obj[5] = "Return to the cave";
                break;
            case 8:
                objective_dialoug_Obj[0] = "Investigate the strange sounds.";
                objective_dialoug_Obj[1] = "Defend yourself";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 9:
                objective_dialoug_Obj[0] = "Hunt Buffalo as Wilson the wolf";
                objective_dialoug_Obj[1] = "Pickup Meat";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 10:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 11:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Return to the cave";
                objective_dialoug_Obj[3] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[4] = "Defend yourself!";
                objective_dialoug_Obj[5] = "Return to the cave";
                break;
            case 12:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Defend yourself!";
                objective_dialoug_Obj[3] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[4] = "Return to the cave";
                break;
            case 13:
                objective_dialoug_Obj[0] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[1] = "Barricade yourself";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 14:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 15:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 16:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 17:
                objective_dialoug_Obj[0] = "Investigate the sound source";
                objective_dialoug_Obj[1] = "Kill the zombie";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 18:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Chop 5 trees for wood";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 19:
                objective_dialoug_Obj[0] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[1] = "Barricade yourself";
                objective_dialoug_Obj[2] = "Defend yourself!";
                objective_dialoug_Obj[3] = "Return to the cave";
                break;
            case 20:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Build a raft at the marked location.";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 21:
                objective_dialoug_Obj[0] = "Find Wilson.";
                objective_dialoug_Obj[1] = "Kill the Zombies.";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 22:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Find some healing herbs for Wilson.";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 23:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Return to the cave";
                break;
            case 24:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Return to the cave";
                objective_dialoug_Obj[2] = "Light 4 torches and barricade yourself.";
                objective_dialoug_Obj[3] = "Defend yourself!";
                objective_dialoug_Obj[4] = "Return to the cave";
                break;
            case 25:
                objective_dialoug_Obj[0] = "Investigate the sound source";
                objective_dialoug_Obj[1] = "Kill the zombies";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 26:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Return to the cave";
                objective_dialoug_Obj[2] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[3] = "Return to the cave";
                objective_dialoug_Obj[4] = "Defend yourself!";
                objective_dialoug_Obj[5] = "Return to the cave";
                break;
            case 27:
                objective_dialoug_Obj[0] = "Find more ammo at the plane wreckage";
                objective_dialoug_Obj[1] = "Kill the zombie";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 28:
                objective_dialoug_Obj[0] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[1] = "Barricade yourself";
                objective_dialoug_Obj[2] = "Defend yourself!";
                objective_dialoug_Obj[3] = "Return to the cave";
                break;
            case 29:
                objective_dialoug_Obj[0] = "Defend yourself!";
                objective_dialoug_Obj[1] = "Return to the cave";
                break;
            case 30:
                objective_dialoug_Obj[0] = "Hunt 2 Buffalo";
                objective_dialoug_Obj[1] = "Return to the cave";
                break;
            // Level 31 fills only two slots, so currentObjective_Number must not pass 1 on this
            // level while rows are shown.
            case 31:
                objective_dialoug_Obj[0] = "Find the sound source";
                objective_dialoug_Obj[1] = "Kill the zombies";
                break;
            case 32:
                objective_dialoug_Obj[0] = "Find Wilson";
                objective_dialoug_Obj[1] = "Check on Wilson";
                objective_dialoug_Obj[2] = "Find a Burial spot";
                objective_dialoug_Obj[3] = "Return to the cave";
                break;
            case 33:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Return to the cave";
                objective_dialoug_Obj[2] = "Light 4 torches and barricade yourself.";
                objective_dialoug_Obj[3] = "Defend yourself from the zombie horde";
                objective_dialoug_Obj[4] = "Return to the cave";
                break;
            case 34:
                objective_dialoug_Obj[0] = "Find Food and Water.";
                objective_dialoug_Obj[1] = "Go to Wilson's grave for the last time";
                objective_dialoug_Obj[2] = "Escape for the island";
                break;
            case 35:
                objective_dialoug_Obj[0] = "Investigate the sound source";
                objective_dialoug_Obj[1] = "Kill the zombie";
                objective_dialoug_Obj[2] = "Return to the cave";
                break;
            case 36:
                objective_dialoug_Obj[0] = "Light the 4 torches outside the cave.";
                objective_dialoug_Obj[1] = "Return to the cave";
                break;
        }
    }
    /// <summary>
    /// Shows rows 0 through temp inclusive and copies each row's text from the slot with the same
    /// index. With temp 2 on level 3, rows 0 to 2 read "Head to the plane wreckage.", "Pick up axe"
    /// and "Pick up any 2 weapons". Earlier rows are re-shown and their text rewritten on every
    /// call, but their Toggle state is left alone, so ticked rows stay ticked. temp must be under 6
    /// and under the check-mark array length, or indexing throws.
    /// </summary>
    public void intializeObjective(int temp) {
        for (int a = 0; a <= temp; a++) {
            objectivePanel_childCheckMarks[a].SetActive(true);
            objectivePanel_childCheckMarks[a].transform.GetChild(1).GetComponent<Text>().text = objective_dialoug_Obj[a];
        }
    }

    /// <summary>
    /// Ticks only the row at the current index and does not advance it. Callers increment
    /// currentObjective_Number afterwards: tick row 1, move to 2, then objectivePopUp reveals row
    /// 2.
    /// </summary>
    public void changeObjective() {
        objectivePanel_childCheckMarks[currentObjective_Number].GetComponent<Toggle>().isOn =  true;
    }

    /// <summary>
    /// Increments before choosing, so the first call after Start moves from entry 0 to entry 1; the
    /// new index must exist in the level's array or indexing throws.
    /// </summary>
    public void changeWolf_ObjectiveArrow() {
        print("i was called");
        currentWolf_Objective++;
        switch (gsh.selectedLevel_Prefs) {
            case 9:
                // On level 9 the second target is whatever object is tagged "Wolf Meat" at this
                // moment. It is stored in the array so later reads reuse it. FindGameObjectWithTag
                // returns null when no active object has that tag, and reading .transform would
                // then throw.
                if (currentWolf_Objective == 1)
                {
                    level9_Objectives[currentWolf_Objective] = GameObject.FindGameObjectWithTag("Wolf Meat").transform;
                }
                woLA.target = level9_Objectives[currentWolf_Objective];
                break;
            case 17:
                woLA.target = level17_Objectives[currentWolf_Objective];
                break;
            case 25:
                woLA.target = level25_Objectives[currentWolf_Objective];
                break;
            // Level 30 only advances the counter and keeps the current target; levels without a
            // case here do the same.
            case 30:
                break;
            case 31:
                woLA.target = level31_Objectives[currentWolf_Objective];
                break;
            case 35:
                woLA.target = level35_Objectives[currentWolf_Objective];
                break;

        }
    }

}
