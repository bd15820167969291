/*
 * Turns three hand objects about their local Y axis to show the time held in startHours,
 * startMinutes and startSeconds, copied from the system clock when realTime is set.
 * setHandPositions places all hands once; UpdateClock advances one second per call and moves the
 * minute and hour hands only when the seconds roll over. Main runs the first, then schedules the
 * second every second.
 */
using System;
using UnityEngine;

[System.Serializable]
public class clock : MonoBehaviour
{
    public bool realTime;
    public double startHours;
    public double startMinutes;
    public double startSeconds;
    public GameObject secondHand;
    public GameObject minuteHand;
    public GameObject hourHand;

    public virtual void  setHandPositions (){
        if(realTime==true){
            double currentHour = System.DateTime.Now.Hour;
            if(currentHour!=0 || currentHour==0){
                startHours = System.DateTime.Now.Hour;
                startMinutes = System.DateTime.Now.Minute;
                startSeconds = System.DateTime.Now.Second;
            }
        }
        int secondDegrees = (int)(startSeconds*6);
        var secondAngles = secondHand.transform.localEulerAngles;
        secondAngles.y = secondDegrees;
        secondHand.transform.localEulerAngles = secondAngles;
        
        int minuteDegrees = (int)(startMinutes*6);
        var minuteAngles = minuteHand.transform.localEulerAngles;
        minuteAngles.y = minuteDegrees;
        minuteHand.transform.localEulerAngles = minuteAngles;
        
        // 30 degrees per hour plus the minute fraction: 3:30 gives 3.5 × 30 = 105; 24-hour values
        // wrap, so 15:00 gives 450, the same as 90.
        double hourPlusExtra = ((startHours + (startMinutes/60))*30);
        var hourAngles = hourHand.transform.localEulerAngles;
        hourAngles.y = (float)hourPlusExtra;
        hourHand.transform.localEulerAngles = hourAngles;
    }

    public virtual void  UpdateClock (){
        startSeconds +=1;
        int secondDegrees = (int)(startSeconds*6);
        var secondAngles = secondHand.transform.localEulerAngles;
        secondAngles.y = secondDegrees;
        secondHand.transform.localEulerAngles = secondAngles;
        // At 60 the hand was just set to 360, which matches 0, so resetting needs no new rotation.
        if(startSeconds==60){
            startSeconds=0;
            startMinutes+=1;
            int minuteDegrees = (int)(startMinutes*6);
            var minuteAngles = minuteHand.transform.localEulerAngles;
            minuteAngles.y = minuteDegrees;
            minuteHand.transform.localEulerAngles = minuteAngles;
            if(startMinutes==60){
                startMinutes = 0;
                startHours+=1;
                if(startHours>=24)
                    startHours-=24;
            }
            // Truncated to whole degrees here, unlike in setHandPositions.
            int hourPlusExtra = (int)((startHours + (startMinutes/60))*30);
            var hourAngles = hourHand.transform.localEulerAngles;
            hourAngles.y = hourPlusExtra;
            hourHand.transform.localEulerAngles = hourAngles;
        }

    }
    public virtual void Main()
    {
        setHandPositions ();
        InvokeRepeating("UpdateClock",1,1);
    }
}
