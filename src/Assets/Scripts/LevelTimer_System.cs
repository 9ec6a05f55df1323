/*
 * Drives a day-night cycle on a directional light: after an initial wait, it rotates the light
 * each frame, brightening it while its x angle is below angleLimiter and dimming it after that.
 * Outside campaign mode, reaching the limit pauses the cycle for dayLight_Delay seconds. The cycle
 * then resumes in a dimming-only phase that ends when the light's intensity reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class LevelTimer_System : MonoBehaviour
{
    public GameObject directionalLight;
    public float directionalLight_Rotation_TimingLevel;
    public float angleLimiter,dividingFactor,multiplyingFactor,factor_ForIntensity,factor_ForNight,dayLight_Delay;
    public bool limitTill_now, toggle_sunlight,once,inDelayMode;
    public Gameplay_Script_Handler gsh;
    /// <summary>
    /// Only non-campaign levels start the cycle here; otherwise nothing in this class starts it,
    /// leaving the public callDay_lightSystem as the entry point.
    /// </summary>
    void Awake()
    {
        if (!gsh.campaign_system)
        {
            callDay_lightSystem();
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (limitTill_now)
        {
            // In the brightening phase, intensity rises by a fixed step each frame, not scaled by
            // time, and the <1 check lets the last step go slightly past 1.
            if (directionalLight.transform.eulerAngles.x < angleLimiter && !toggle_sunlight)
            {
                if (directionalLight.GetComponent<Light>().intensity<1)
                {
                    directionalLight.GetComponent<Light>().intensity += factor_ForIntensity;
                }
            }
            else
            {
                // Past the limit, or once toggle_sunlight is set, intensity falls each frame; the
                // cycle stops only when intensity reaches zero after the switch.
                directionalLight.GetComponent<Light>().intensity -= factor_ForNight;
                if (directionalLight.GetComponent<Light>().intensity <= 0 && toggle_sunlight)
                {
                    limitTill_now = false;
                }
            }
            // Rotation is time-based: with dividingFactor 2 the light turns 0.5 degrees per
            // second.
            directionalLight.transform.Rotate((Time.deltaTime) / dividingFactor, 0, 0);
            if (!gsh.campaign_system)
            {
                // The coroutine clears limitTill_now before its first yield, so this branch fires
                // once rather than every frame.
                if (directionalLight.transform.eulerAngles.x >= angleLimiter && !toggle_sunlight)
                {
                    StartCoroutine(levelTiming_System_Delay());
                }
            }
        }
    }
    public void callDay_lightSystem()
    {
        StartCoroutine(levelTiming_System());
    }
    IEnumerator levelTiming_System()
    {
        yield return new WaitForSeconds(directionalLight_Rotation_TimingLevel);
        limitTill_now = true;
    }

    IEnumerator levelTiming_System_Delay()
    {
        // Pauses the Update loop for dayLight_Delay seconds, then resumes with toggle_sunlight set
        // so the light only dims from then on.
        limitTill_now = false;
        yield return new WaitForSeconds(dayLight_Delay);
        limitTill_now = true;
        toggle_sunlight = true;
    }
}
