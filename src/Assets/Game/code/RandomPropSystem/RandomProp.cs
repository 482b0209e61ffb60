/*
 * Timed, limited-use prop attached to a car. It fires only with a charge left, no cooldown pending
 * and no burn running. Firing spends a charge and starts a progressTime burn; when UpdateStatus
 * runs the burn below zero, EndProp starts a coolTime cooldown. Subclasses supply the effect
 * through FirePropImp and EndPropImp.
 */
using UnityEngine;

namespace Wheelmen_Common.Controller.propManager
{
    public class RandomProp
    {
        public int id;
        public int count;
        public float progressTime;
        public float firstTime;
        public float coolTime;

        public float currentProgress;
        public WMCar car;
        public float currentCoolTime;

        public RandomProp(WMCar car, int count, float progressTime, float firstTime, float coolTime, int id)
        {
            this.car = car;
            currentProgress = 0;
            // A new prop cannot fire until firstTime has counted down.
            currentCoolTime = this.firstTime = firstTime;

            this.count = count;
            this.progressTime = progressTime;
            this.coolTime = coolTime;
            this.id = id;
        }

        public virtual void Reset()
        {
            if (currentProgress > 0)
            {
                currentProgress = 0;
                EndProp();
            }
            // Replaces the coolTime that EndProp just set, so after a reset the prop waits
            // firstTime again.
            currentCoolTime = firstTime;
        }

        public void Refresh(int newCount)
        {
            if (newCount <= 0)
            {
                count = 0;
            }
            else
            {
                count = newCount;
            }
        }

        public void Add(int addCount)
        {
            // Random.Range with ints excludes the upper bound, so the roll is 1 to 5.
            int newFirstOffTime = Random.Range(1, 6);
            count += addCount;
            // When idle, a fresh pickup holds the prop for at least the rolled time; e.g. a
            // cooldown of 0.5 and a roll of 3 make it 3.
            if (!(currentProgress > 0) && currentCoolTime < newFirstOffTime)
            {
                currentCoolTime = newFirstOffTime;
            }
        }

        public float GetProgress()
        {
            return currentProgress / progressTime;
        }

        public float GetCoolTimeProgress()
        {
            // Divides by a fixed 5 rather than by coolTime.
            return currentCoolTime / 5;
        }

        public virtual void UpdateStatus(float deltaTime)
        {
            if (currentProgress > 0)
            {
                currentProgress -= deltaTime;
                if (currentProgress < 0)
                {
                    EndProp();
                }
            }

            if (currentCoolTime > 0)
            {
                currentCoolTime -= deltaTime;
            }
            else
            {
                // Clamps the small negative value left after the countdown crosses zero.
                currentCoolTime = 0;
            }
        }

        public void FireProp()
        {
            if (CouldFire())
            {
                count--;
                currentProgress = progressTime;
                FirePropImp();
            }
        }

        public bool CouldFire()
        {
            return count > 0 && currentCoolTime <= 0 && currentProgress <= 0;
        }

		public bool NeedBuy()
		{
			// True when all charges are spent and the prop is idle.
			return count == 0 && currentCoolTime <= 0 && currentProgress <= 0;
		}

        public void EndProp()
        {
            currentProgress = 0;
            currentCoolTime = coolTime;
            EndPropImp();
        }

        protected virtual void FirePropImp()
        {
            Debug.Log("FirePropImp");
        }

        protected virtual void EndPropImp()
        {
            Debug.Log("StopPropImp");
        }

        public virtual void Interrupted()
        {
            // Stops the burn without calling EndProp, so neither EndPropImp nor the cooldown runs.
            currentProgress = 0;
        }
    }
}
