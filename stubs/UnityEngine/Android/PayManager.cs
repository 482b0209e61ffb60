// Part of the stand-in for the Unity engine (the device side, Android/): stands in for the billing SDK's Java class com.payment.PayManager: every order is answered UNPAID on the next frame,
// as "onPayResult" with "fail#1" sent to the active object named "ObjPay". Only a test's own AnswerPaidForTest makes it answer "success".
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public sealed class PayManager : JavaClass
    {
        public override string Name => "com.payment.PayManager";

        // The orders received, each the four strings that "order" was given.
        public static readonly List<string[]> Orders = new List<string[]>();

        // For tests only: while true, orders are answered "success". Nothing in the engine, host or game sets it; Player.Boot clears it.
        public static bool AnswerPaidForTest;

        internal override void Reset() { Orders.Clear(); AnswerPaidForTest = false; }

        public override object CallStatic(string method, object[] args)
        {
            if (method != "order" || args.Length != 4) return Java.Missing;
            var order = new string[4];
            for (int i = 0; i < 4; i++) order[i] = Java.Text(args[i]);
            Orders.Add(order);
            System.Console.WriteLine("[PayManager] order " + string.Join(" ", order));
            Java.UnitySendMessage("ObjPay", "onPayResult", AnswerPaidForTest ? "success" : "fail#1");
            return null;
        }
    }
}
