/*
 * Watches the Timer on counter. At 0:00 it stores the Dispenser score in PlayerPrefs "Score" and
 * loads scene 1. Start resets that stored score to 0.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Controller : MonoBehaviour {
   public GUIText counter;
   public Transform hole;
   public Transform holeColl;
   public Transform dispenser;
   public virtual void Start () {
      PlayerPrefs.SetInt("Score", 0);
   }
   public virtual void Update () {
      if (((Timer) ((Component) (((GUIText)counter)).GetComponent(typeof(Timer)))).Minutes == 0 && ((Timer) ((Component) (((GUIText)counter)).GetComponent(typeof(Timer)))).Seconds == 0){

         PlayerPrefs.SetInt("Score", ((Dispenser) ((Component) (((Transform)dispenser)).GetComponent(typeof(Dispenser)))).score);
         Application.LoadLevel(1);
      }
      // From 0:05 down, the hole is destroyed and holeColl's box becomes 1×1×5; the bool test on
      // hole turns false after destruction, so this runs once.
      if (((Timer) ((Component) (((GUIText)counter)).GetComponent(typeof(Timer)))).Minutes == 0 && ((Timer) ((Component) (((GUIText)counter)).GetComponent(typeof(Timer)))).Seconds <= 5 && (bool)((UnityEngine.Object)hole))
      {
         UnityEngine.MonoBehaviour.Destroy((UnityEngine.Object) ((Component)hole).gameObject);
         BoxCollider coll = ((Component)holeColl).collider as BoxCollider;
         coll.size = new Vector3((float)1, (float)1, (float)5);
      }
   }
}
