/*
 * Drift-charged nitro: RefreshProgressTime turns drift length into stored burn time, capped at 3
 * s. FireProp burns all of it at once, with no charge count or cooldown. UpdateStatus only runs
 * the burn down, and EndProp clears both the burn and the stored charge.
 */
using UnityEngine;

namespace Wheelmen_Common.Controller.propManager
{
    public class Prop_NitroDrift : RandomProp
    {
        const float TOTAL_PROGRESS_TIEM_NEED = 250.0f;
        public float totalprogressTime;

        public Prop_NitroDrift(WMCar car, int count, float progressTime, float firstTime, float coolTime, int id)
            : base(car, count, progressTime, firstTime, coolTime, id)
        {
            totalprogressTime = 0;
        }

        public override void Reset()
        {
            // base.Reset ends an active burn through RandomProp's own EndProp, which still reaches
            // the EndPropImp override below.
            base.Reset();
            totalprogressTime = 0;
        }

        /// <summary>
        /// Returns the stored charge while idle and the remaining burn while firing, both as a
        /// fraction of progressTime.
        /// </summary>
        public float GetProgress()
        {
            if (currentProgress <= 0)
            {
                return totalprogressTime / progressTime;
            }
            else
            {
                return currentProgress / progressTime;
            }
        }
        public void RefreshProgressTime(float driftLen)
        {
            // Each 250 units of drift adds 3 s; e.g. driftLen 50 adds 0.6.
            totalprogressTime += driftLen * 3.0f / TOTAL_PROGRESS_TIEM_NEED;
            totalprogressTime = totalprogressTime > 3 ? 3 : totalprogressTime;
        }

        public bool IsFull()
        {
            return GetProgress() >= 1.0f;
        }
        /// <summary>
        /// The charge is only cleared in EndProp, so it stays above 0 for the whole burn.
        /// </summary>
        public bool IsBeUsed()
        {
            return totalprogressTime > 0 && currentProgress > 0;
        }

        public override void UpdateStatus(float deltaTime)
        {
            if (currentProgress > 0)
            {
                currentProgress -= deltaTime;
                if (currentProgress < 0)
                {
                    EndProp();
                }
            }
        }

        /// <summary>
        /// These methods are not virtual in RandomProp, so this one and the other same-named
        /// methods here run only when called through a Prop_NitroDrift reference.
        /// </summary>
        public void FireProp()
        {
            currentProgress = totalprogressTime;
            FirePropImp();
        }

        public bool CouldFire()
        {
            return totalprogressTime > 0;
        }

		public bool NeedBuy()
		{
			return false;
		}
        public void EndProp()
        {
            currentProgress = 0;
            totalprogressTime = 0;
            EndPropImp();
        }

        protected override void FirePropImp()
        {
            car.PowerNitro(id);
            car.FireNitro(id);
        }
        protected override void EndPropImp()
        {
            car.PowerOffNitro(id);
            car.StopNitro(id);
        }
    }
}
