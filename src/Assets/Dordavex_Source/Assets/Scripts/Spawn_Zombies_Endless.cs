/*
 * Runs endless zombie waves. Whenever the NPC registry reports zero, a countdown slider is shown
 * and drained each frame, turning yellow and then red, and when it reaches 0 a coroutine sounds a
 * siren, waits two seconds and spawns a random-sized group of one zombie type at random spawn
 * areas. The once, onceSlider and once_spawn flags stop each step from repeating every frame until
 * the coroutine clears them for the next wave. Ammo spawning is switched on during a countdown
 * once gsh.One_wayStarted is true, which spawnNow sets, and switched off when the next wave
 * spawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spawn_Zombies_Endless : MonoBehaviour {

    public GameObject[] zombies;
    public GameObject[] spawningAreas;
    public GameObject slider_spawner;
    public GameObject sirenSound;
    public GameObject spawnAmmo;
    public int totalZombies_toSpawn;
    public int spawnZombies_ToSpawn;
    public int temp;
    public int previousTemp;
    public NPCRegistry npc_Reg;
    public bool once;
    public bool onceSlider;
    public bool once_spawn;
    public Gameplay_Script_Handler gsh;
    public bool huntingMode;
    private int spreecounter;

    // Use this for initialization
    void Start()
    {

        // Hunting mode widens the zombie type picked in spawnNow from indices 0–1 to 0–3.
        if (PlayerPrefs.GetInt("huntingMode") == 1)
        {
            huntingMode = true;
        }
      
     
	}
	
	// Update is called once per frame
	void Update () {
        if (npc_Reg.npcReg_Size() == 0)
        {

            if (onceSlider == false)
            {
                onceSlider = true;
                slider_spawner.SetActive(true);
            }

            if (once_spawn == false && gsh.One_wayStarted == true)
            {
                once_spawn = true;
                spawnAmmo.GetComponent<Spawn_WeaponType_Ammo>().enabled = true;
            }

            // Drains 0.025 per frame, so a full slider at 100 empties in 4000 frames; the real
            // time depends on frame rate.
            slider_spawner.GetComponent<Slider>().value -= 0.025f;

            if (slider_spawner.GetComponent<Slider>().value < 50 && slider_spawner.GetComponent<Slider>().value > 10)
            {
                slider_spawner.transform.GetChild(1).GetChild(0).GetComponent<Image>().color = Color.yellow;
            }

            if (slider_spawner.GetComponent<Slider>().value < 10 && slider_spawner.GetComponent<Slider>().value < 50)
            {
                slider_spawner.transform.GetChild(1).GetChild(0).GetComponent<Image>().color = Color.red;
            }

            // Slider clamps its value to its range, so the repeated subtraction settles on the
            // minimum. once stays true through the coroutine, so the wave starts a single time.
            if (slider_spawner.GetComponent<Slider>().value == 0 && once == false) {
                once = true;
                StartCoroutine(delayed_ZombieSpawn());
                
            }

          

        }

    }

    /// <summary>
    /// Resets the slider to 100 and green before the 2-second siren delay so the next countdown
    /// starts fresh, then spawns and clears onceSlider and once so Update can begin the next
    /// countdown.
    /// </summary>
    IEnumerator delayed_ZombieSpawn()
    {
        slider_spawner.SetActive(false);
        sirenSound.GetComponent<AudioSource>().Play();
        slider_spawner.GetComponent<Slider>().value = 100;
        slider_spawner.transform.GetChild(1).GetChild(0).GetComponent<Image>().color = Color.green;
        yield return new WaitForSeconds(2f);

        // Random.Range with ints excludes the upper bound, giving 10 to 19 zombies.
        totalZombies_toSpawn = Random.Range(10, 20);
        spawnNow();
        onceSlider = false;
        once = false;

        if(once_spawn == true)
        {
            once_spawn = false;
            spawnAmmo.GetComponent<Spawn_WeaponType_Ammo>().enabled = false;
        }




    }


    public void spawnNow()
    {
        gsh.One_wayStarted = true;

        if (huntingMode == false)
        {
            // Picks 0 or 1, so zombies needs at least two entries; hunting mode picks 0 to 3 and
            // needs four.
            spawnZombies_ToSpawn = Random.Range(0, 2);
        }
            
        if(huntingMode == true)
        {
            spawnZombies_ToSpawn = Random.Range(0, 4);
        }
       
        spawnZombies_area(spawnZombies_ToSpawn);



    }
    

    public void spawnZombies_area(int zombFaction)
    {

        // Each zombie picks its area independently, so areas can repeat.
        for (int i = 0; i < totalZombies_toSpawn; i++)
        {
            temp = Random.Range(0, spawningAreas.Length);
            Instantiate(zombies[zombFaction], spawningAreas[temp].transform.position, spawningAreas[temp].transform.rotation);
        }
    }
}
