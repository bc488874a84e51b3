/*
 * Watches the engine car's speed every frame and ends the run on a failure. Awake stores this
 * instance statically and picks the engine car, which GetSpeed reads. ControlSpeed and
 * ControlStation run until Lose stops them; Lose shows the failure sprite, pauses the game and
 * starts a frame count that loads Screen2.
 */
using UnityEngine;

public class ControlAddon : MonoBehaviour
{
    public SpriteRenderer engine;
    public SpriteRenderer engineFailed;
    public SpriteRenderer stationFailed;
    public SpriteRenderer stopFailed;
    private trainCar trainCar;
    private static ControlAddon controlAddon;
    private bool timerStart;
    private int timerDelay;

    void Awake()
    {
        controlAddon = this;
        // If several cars have engine set, the last one found wins; if none do, trainCar stays
        // null.
        trainCar[] trainCars = Object.FindObjectsOfType(typeof(trainCar)) as trainCar[];
        for (int i = 0; i < trainCars.Length; i++)
        {
            if (trainCars[i].engine == true)
            {
                trainCar = trainCars[i];
            }
        }

        tempMinSpeed = 5f;
    }

    public static float GetSpeed()
    {
		return controlAddon.trainCar.speedLerpN;
    }

    void Update()
    {
        if (timerStart == true)
        {
            // Counts frames, not seconds: Update keeps running while timeScale is 0, so the
            // 65-frame delay still elapses during the pause Lose sets.
            timerDelay++;
            if (timerDelay == 65)
            {
                // timeScale is restored first so the next scene does not start frozen.
                Time.timeScale = 1;
                Application.LoadLevel("Screen2");
            }
        }
        if (myUpdate == true)
        {
            ControlSpeed();
            ControlStation();
        }
    }

    bool myUpdate = true;

    void ControlSpeed()
    {
        engine.enabled = false;
        if (trainCar.speedLerpN > 0.9f)
        {
            warnSpeedTime += Time.deltaTime;
            // signWarn runs in a 30-frame cycle: the sprite shows for values 1 to 14 and stays
            // hidden from 15 to 30, then the count wraps to 0.
            signWarn++;
            if (signWarn < 15)
            {
                engine.enabled = true;
            }
            if (signWarn > 15)
            {
                engine.enabled = false;
            }
            if (signWarn == 30)
            {
                signWarn = 0;
            }
            if (warnSpeedTime > 10)
            {
                Lose("Engine");
            }
        }

        // A speed of exactly 0.9 neither adds warning time nor resets it.
        if (trainCar.speedLerpN < 0.9f)
        {
            warnSpeedTime = 0;
            signWarn = 0;
        }
    }

    public float tempMinSpeed = 5f;
    public float warnSpeedTime;
    public int signWarn;
    void ControlStation()
    {
        if (Control.Station == true)
        {
            // 5 marks that no station minimum is being tracked; while at a station the lowest
            // speed seen is kept.
            if (tempMinSpeed > trainCar.speedLerpN)
            {
                tempMinSpeed = trainCar.speedLerpN;
            }
        }
        else if (tempMinSpeed < 5f)
        {
            // On leaving the station the run is lost unless the minimum went to -2.49 or lower; a
            // minimum of 0 loses, -3 does not.
            if (tempMinSpeed > -2.49f)
            {
                Lose("Station");
            }
            tempMinSpeed = 5f;
        }
    }


    public void Lose(string type)
    {
        myUpdate = false;

        timerStart = true;
        // Any other type string shows no sprite but still pauses and ends the run.
        if (type == "Engine")
        {
            engineFailed.enabled = true;
        }
        if (type == "Station")
        {
            stationFailed.enabled = true;
        }
        if (type == "Semafor")
        {
            stopFailed.enabled = true;
        }
        Control.control.Pause = true;
        Control.control.screenFader.fadeState = ScreenFader.FadeState.Pausa;
        Train train = FindObjectOfType<Train>();
        train.audio.enabled = false;
        Time.timeScale = 0;
    }
}
