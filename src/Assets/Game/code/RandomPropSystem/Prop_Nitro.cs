/*
 * Nitro props built on RandomProp. Firing records a per-lap count by id and turns on the car's
 * nitro power and effect; ending turns both off. The AI variant burns 2 s longer but cuts the
 * power early.
 */
using UnityEngine;

namespace Wheelmen_Common.Controller.propManager
{
    public class Prop_Nitro : RandomProp
    {
        public Prop_Nitro(WMCar car, int count, float progressTime, float firstTime, float coolTime, int id)
            : base(car, count, progressTime, firstTime, coolTime, id)
        {
        }

        protected override void FirePropImp()
        {
            if (id == 2)
            {
                // Id 2 counts as a fire and id 1 as a pickup in the current lap's record; other
                // ids are not counted.
                car.register.laps[car.currentLap].n2oFireCount++;
            }
            else if (id == 1)
            {
                car.register.laps[car.currentLap].n2oPickCount++;
            }
            car.PowerNitro(id);
            car.FireNitro(id);
        }
        protected override void EndPropImp()
        {
            car.PowerOffNitro(id);
            car.StopNitro(id);
        }
    }

    public class Prop_NitroAI : Prop_Nitro
    {
        private float powerOfftime;
        private bool powerNitroActived;
        public Prop_NitroAI(WMCar car, int count, float progressTime, float firstTime, float coolTime, int id)
            :
            base(car, count, progressTime+2, firstTime, coolTime-2, id)
        {
            // With progressTime 5, the power goes off once fewer than 3 s of the 7 s burn remain,
            // i.e. after 4 s.
            powerOfftime = progressTime - 2;
        }

        public override void UpdateStatus(float deltaTime)
        {
            base.UpdateStatus(deltaTime);
            if (currentProgress < powerOfftime && powerNitroActived)
            {
                car.PowerOffNitro(id);
                powerNitroActived = false;
            }
        }

        protected override void FirePropImp()
        {
            base.FirePropImp();
            powerNitroActived = true;
        }
        protected override void EndPropImp()
        {
            base.EndPropImp();
            powerNitroActived = false;
        }
    }
}
