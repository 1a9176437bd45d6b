/*
 * Drives a bike HUD each frame from the BikeControl on the same object, showing speed, gear, a
 * tachometer needle, a shift bar, distance, elapsed time and a timer for time spent above speed
 * 100. Start resets the PlayerPrefs keys and finds the UI objects by name. Update reads the bike
 * and writes both the labels and PlayerPrefs, so it depends on the references Start fills.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class BikeGUI : MonoBehaviour {

    public Image tachometerNeedle;
    public Image needle;
    public Image barShiftGUI;
    public Text speedText;
    public Text GearText;
    public UILabel speedtexts;
    public UILabel distance;
    private int gearst;
    private float distancevalue;
    private float sec;
    private float min;
    public UILabel timemin;
    public UILabel timesec;

    public UILabel highspeedtimertext;
    public GameObject highscore;
    private float secondsCount;
    private float highspeedtimer;
    private int minuteCount;
    private float thisAngle = -150;
    public GameObject hsttxt;

    // Use this for initialization
    void Start ()
    {
        PlayerPrefs.SetFloat ("Distance", 0);
        PlayerPrefs.SetString ("DisplayDistance", string.Empty);
        // HST is the current streak above speed 100 in whole seconds, and HHST is the best streak.
        // Both restart at zero whenever this object starts.
        PlayerPrefs.SetInt ("HST", 0);
        PlayerPrefs.SetInt ("HHST", 0);
        PlayerPrefs.SetInt ("OverTake", 0);
        PlayerPrefs.SetInt ("CareerLevel", 0);
        timemin = GameObject.Find("min").GetComponent<UILabel>();    
        timesec = GameObject.Find("sec").GetComponent<UILabel>();
        hsttxt = GameObject.Find("highspeedtext");
        highscore = GameObject.Find("HighSpeedTimer");
        speedText = GameObject.Find("Speed").GetComponent<Text>();
        speedtexts = GameObject.Find("speedlabel").GetComponent<UILabel>();
        distance = GameObject.Find("DistanceLabel").GetComponent<UILabel>();
        needle = GameObject.Find("Needle1").GetComponent<Image>();
        GearText = GameObject.Find("Gear").GetComponent<Text>();
        tachometerNeedle = GameObject.Find("Needle").GetComponent<Image>();
        barShiftGUI = GameObject.Find("Bar").GetComponent<Image>();

    }

    void Update () 
    {
        BikeControl bikescript = transform.GetComponent<BikeControl>();
        gearst = bikescript.currentGear;
        speedtexts.text = "" + (int)bikescript.speed;
	    if (speedText != null)
			
            speedText.text = "" + (int)bikescript.speed;
        if(bikescript.speed > 100)
        {
            highscore.SetActive(true);
            highspeedtimertext = hsttxt.GetComponent<UILabel>();
            highspeedtimertext.enabled = true;
            highspeedtimer += Time.deltaTime;
            // The streak is rounded to whole seconds, so 2.6 s of time above speed 100 shows and
            // stores 3.
            var highspeedseconds = (int)Mathf.Round(highspeedtimer);
            highspeedtimertext.text = string.Empty + highspeedseconds;
            PlayerPrefs.SetInt("HST", highspeedseconds);

            // HHST only ever rises. Dropping to 100 or below clears the timer and HST but leaves
            // HHST.
            if(PlayerPrefs.GetInt("HST") > PlayerPrefs.GetInt("HHST"))
            {
                PlayerPrefs.SetInt("HHST", PlayerPrefs.GetInt("HST"));
            }
        }
        else
        {
            highscore.SetActive(false);
            highspeedtimertext = hsttxt.GetComponent<UILabel>();
            highspeedtimer = 0;
            PlayerPrefs.SetInt("HST", 0);
        }
        // Speed times frame time times 0.15/1000 accumulates, so speed 100 held for 1 s adds
        // 0.015.
        distancevalue += bikescript.speed * Time.deltaTime *(0.15f)/1000;
        PlayerPrefs.SetFloat ("Distance", distancevalue);
        distance.text = string.Empty + System.Math.Round(distancevalue, 2);
        PlayerPrefs.SetString ("DisplayDistance", string.Empty + System.Math.Round(distancevalue, 2));
        // The second needle is visible only while speed is at or below 1.
        if(bikescript.speed>1)
        {
            needle.enabled = false;
        }
        else 
        {
            needle.enabled = true;
        }
        // While moving, a positive gear shows in green and any other gear shows a red R. At speed
        // 1 or below the label reads a white N whatever the gear.
        if (gearst > 0 && bikescript.speed > 1)
        {
            GearText.color = Color.green;
            GearText.text = gearst.ToString ();
        } 
        else if (bikescript.speed > 1)
        {
            GearText.color = Color.red;
            GearText.text = "R";
        } 
        else 
        {
            GearText.color = Color.white;
            GearText.text = "N";
        }
        // motorRPM 3000 gives 150 - 175 = -25. The clamp makes anything under 200 RPM read -165,
        // and the rotation uses the negated angle.
        thisAngle = (bikescript.motorRPM /20) - 175;
        thisAngle = Mathf.Clamp(thisAngle , -165 , 180);
        tachometerNeedle.rectTransform.rotation = Quaternion.Euler(0, 95, -thisAngle);
        barShiftGUI.fillAmount = bikescript.powerShift / 100;
        secondsCount += Time.deltaTime;
        timesec.text = string.Empty + Mathf.Round(secondsCount);
        timemin.text = string.Empty + minuteCount;
        // The seconds label rounds its value, so it can read 60 in the last half second before the
        // minute rolls over.
        if(secondsCount >= 60)
        {
            minuteCount += 1;
            secondsCount = 0;
        }
    }
}
