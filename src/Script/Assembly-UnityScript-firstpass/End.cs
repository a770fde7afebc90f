/*
 * Shows the stored "Score" on its GUIText and returns to scene 0 on any touch.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class End : MonoBehaviour {
   public virtual void Start () {
      ((Component)this).guiText.text = RuntimeServices.op_Addition( "Score:", ((object)(PlayerPrefs.GetInt( "Score" ))) );
   }
   public virtual void Update () {
      if (Input.touchCount >= 1)
         Application.LoadLevel(0);
   }
}
