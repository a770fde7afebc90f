/*
 * Drives the game headlessly from standard input. It installs Build as the level builder and
 * queues level 0. Each input line then becomes touch or mouse state, and one engine frame is
 * played. Afterwards the visible texts, GUI labels and coin positions are printed, prefixed by the
 * time, but only when that summary differs from the last one.
 */
using System;
using System.Linq;
using UnityEngine;

public class Program {
   public static void Main () {
      Engine.build = Build;
      Application.LoadLevel(0);
      string line, last = null;
      while ((line = Console.ReadLine()) != null) {
         var word = line.Split(' ');
         // Input.touchCount is read before touches is replaced, so it reflects the previous line:
         // a "touch" after any other line gives Began, and a second "touch" in a row gives Moved;
         // any other line clears the touches.
         Input.touches = word[0] == "touch" ? new[] { new Touch { deltaPosition = new Vector2 { x = float.Parse(word[1]), y = float.Parse(word[2]) }, phase = Input.touchCount > 0 ? TouchPhase.Moved : TouchPhase.Began } } : [];
         Input.buttonHeld = word[0] == "mouse";
         if (Input.buttonHeld)
            Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
         Engine.Frame();
         var screen = string.Join(" | ", Engine.level.Where(g => g.guiText).Select(g => g.guiText.text).Concat(Engine.labels)
            .Concat(Engine.level.Where(g => g.GetComponent(typeof(Coin))).Select(g => g.name + " " + g.transform.position.x + "," + g.transform.position.y)));
         if (screen != last)
            Console.WriteLine(Time.time.ToString("f1") + " " + (last = screen));
      }
   }

   static Transform Slot (string name, float x, float y, float z) {
      var slot = new GameObject(name, typeof(BoxCollider));
      slot.tag = name;
      slot.transform.position = new Vector3(x, y, z);
      return slot.transform;
   }

   static void Build (int level) {
      if (level == 1) {
         new GameObject("End", typeof(GUIText), typeof(End));
         return;
      }
      new GameObject("Main Camera", typeof(Camera), typeof(CoinDragger)).transform.position = new Vector3(0, 0, -10);
      var timer = new GameObject("TimerText", typeof(GUIText), typeof(Timer));
      var dispenser = new GameObject("Dispenser", typeof(Dispenser));
      var colours = new[] { "Rosso", "Arancio", "Giallo", "Verde", "Blu", "Viola" };
      var coins = new Transform[colours.Length];
      for (int i = 0; i < colours.Length; i++) {
         var coin = new GameObject("Coin" + colours[i], typeof(BoxCollider), typeof(Coin));
         ((Coin)coin.GetComponent(typeof(Coin))).slotColor = "Slot" + colours[i];
         // Coins are taken out of the level so they serve only as templates for the dispenser; the
         // stub's Object equality treats them as gone.
         Engine.level.Remove(coin);
         coins[i] = coin.transform;
         // Slots sit at x = -2.5, -1.5 … 2.5 on y = -2, each tagged with the name its coin's
         // slotColor holds.
         Slot("Slot" + colours[i], i - 2.5f, -2, 0);
      }
      ((Dispenser)dispenser.GetComponent(typeof(Dispenser))).coin = coins;
      var controller = (Controller)new GameObject("Controller", typeof(Controller)).GetComponent(typeof(Controller));
      controller.counter = timer.guiText;
      controller.hole = new GameObject("Hole").transform;
      controller.holeColl = Slot("SlotArcobaleno", 0, 2, 2);
      controller.dispenser = dispenser.transform;
   }
}
