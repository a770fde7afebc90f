/*
 * Counts Minutes and Seconds down by frame time and writes M:SS to "TimerText".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Timer : MonoBehaviour {
   public float Seconds;
   public float Minutes;
   public Timer () {
      Seconds = 59;
   }
   public virtual void Update () {
      // On running out, a minute is borrowed and Seconds resets to 59; with no minutes left both
      // are held at 0.
      if (Seconds <= 0) {
         Seconds = 59;
         if (Minutes >= 1)
            Minutes -= 1;
         else {
            Minutes = 0;
            Seconds = 0;
            GameObject.Find("TimerText").guiText.text = RuntimeServices.op_Addition( RuntimeServices.op_Addition(
            Minutes.ToString ("f0"), ":0" ), Seconds.ToString ("f0") );
         }
            
      }
         else Seconds -= Time.deltaTime;
      // Padding uses the rounded value: Seconds 8.6 rounds to 9, so the text shows 1:09.
      if (Mathf.Round(Seconds) <= 9)
         GameObject.Find("TimerText").guiText.text = RuntimeServices.op_Addition( RuntimeServices.op_Addition( Minutes.ToString ("f0"), ":0" ), Seconds.ToString ("f0") );
      else
         GameObject.Find("TimerText").guiText.text = RuntimeServices.op_Addition( RuntimeServices.op_Addition( Minutes.ToString ("f0"), ":" ), Seconds.ToString ("f0") );
   }
}
