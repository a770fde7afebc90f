/*
 * Drags a coin with single-finger touch moves, clamped to a box around its starting point. When it
 * enters a trigger, it adds or subtracts 5 from the score on the parent's Dispenser and destroys
 * itself. The Dispenser then spawns the next coin.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Coin : MonoBehaviour {
   public float _horizontalLimit = 2.5f;
   public float _verticalLimit = 2.5f;
   public float dragSpeed = 0.1f;
   public Transform cachedTransform;
   public Vector3 startingPos;
   public string slotColor;

   public virtual void Start () {
      cachedTransform = transform;
      // Recorded once; DragObject measures its limits from this point.
      startingPos = cachedTransform.position;
   }
   public virtual void Update () {
      if ( Input.touchCount > 0 )
      {
         Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
         TouchPhase phase = Input.GetTouch(0).phase;
         // A touch that has just begun is skipped; only the Moved phase drags.
         if (phase == TouchPhase.Began)
            return;
         else if ( phase == TouchPhase.Moved )
            DragObject(deltaPosition);
      }
   }
   public virtual void DragObject (Vector2 deltaPosition) {
      // Scaled finger delta per axis, clamped to startingPos ± limit, z kept: start x 0, limit
      // 2.5, x 2.4, delta 5 gives 2.9, clamped to 2.5.
      cachedTransform.position = (new Vector3(Mathf.Clamp( ( ( deltaPosition.x * dragSpeed ) + cachedTransform.position.x ), ( startingPos.x - _horizontalLimit ), ( startingPos.x + _horizontalLimit ) ), Mathf.Clamp( ( ( deltaPosition.y * dragSpeed ) + cachedTransform.position.y ), ( startingPos.y - _verticalLimit ), ( startingPos.y + _verticalLimit ) ), cachedTransform.position.z));
   }
   public virtual void OnTriggerEnter (Collider hit) {
      Debug.Log( RuntimeServices.op_Addition( string.Empty, ((Component)hit.transform).name ) );
      // A tag equal to slotColor or "SlotArcobaleno" scores; any other trigger costs 5.
      if (((Component)hit.transform).tag == slotColor || ((Component)hit.transform).tag == "SlotArcobaleno"){
         ((Dispenser) ((Component)((Component) transform.parent).transform).GetComponent(typeof(Dispenser))).score += 5;
         UnityEngine.MonoBehaviour.Destroy((UnityEngine.Object) ((Component) this).gameObject);
      }else
      {
         ((Dispenser) ((Component)((Component) transform.parent).transform).GetComponent(typeof(Dispenser))).score -= 5;
         UnityEngine.MonoBehaviour.Destroy((UnityEngine.Object) ((Component) this).gameObject);
      }
   }
}
