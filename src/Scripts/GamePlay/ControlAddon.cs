using UnityEngine;

public class ControlAddon : MonoBehaviour
{
    public SpriteRenderer engine;
    public SpriteRenderer engineFailed;
    public SpriteRenderer stationFailed;
    public SpriteRenderer stopFailed;
    private trainCar trainCar;
    private static ControlAddon cA;
    private bool timerSart;
    private int timerDelay;

    void Awake()
    {
        cA = this;
        trainCar[] farArr;
        farArr = Object.FindObjectsOfType(typeof(trainCar)) as trainCar[];
        for (int i = 0; i < farArr.Length; i++)
        {
            if (farArr[i].engine == true)
            {
                trainCar = farArr[i];
            }
        }

        tempMinSpeed = 5f;
    }

    public static float GetSpeed()
    {
		return cA.trainCar.speedLerpN;
    }

    void Update()
    {
        if (timerSart == true)
        {
            timerDelay++;
            if (timerDelay == 65)
            {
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
        if (Control.Stantion == true)
        {
            if (tempMinSpeed > trainCar.speedLerpN)
            {
                tempMinSpeed = trainCar.speedLerpN;
            }
        }
        else if (tempMinSpeed < 5f)
        {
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

        timerSart = true;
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
        Train t = GameObject.FindObjectOfType(typeof(Train)) as Train;
        t.audio.enabled = false;
        Time.timeScale = 0;
    }
}
