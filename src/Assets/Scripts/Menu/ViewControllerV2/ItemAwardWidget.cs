/*
 * Builds one reward row from the ItemAward prefab. Create and Create4Break clone it and stack rows
 * 30 units apart under the parent. ShowInfo either keeps some medal icons with the condition and
 * treasure count, or strips the medals and treasure and turns the condition red.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemAwardWidget : AbstractWidget
{

    public List<GameObject> medalList;
    public GameObject imgRecord;
    public UILabel labelCondition;
    public UISprite imgAward;
    public UILabel labelAward;
    public GameObject imgTreasure;
    public UILabel labelTreasure;

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// The award number is always shown. A positive countMedal removes the record image and keeps
    /// only the last countMedal medals: with 3 medals and countMedal 1, entries 0 and 1 are
    /// destroyed.
    /// </summary>
    public void ShowInfo(int countMedal, string conditionShow, int award, int countTreasure)
    {
        labelAward.text = award.ToString();
        if (countMedal > 0)
        {
            Destroy(imgRecord);
            for (int i = 0; i < medalList.Count - countMedal; i++)
            {
                Destroy(medalList[i]);
            }
            labelCondition.text = conditionShow;
            labelTreasure.text = countTreasure.ToString();
        }
        else
        {
            // Zero or negative counts, such as the -1 from Create4Break, destroy every medal and
            // the treasure parts; conditionShow is not applied in this branch.
            foreach (var spMedal in medalList)
            {
                Destroy(spMedal);
            }
            labelCondition.color = new Color(1f, 0f, 0f);
            Destroy(imgTreasure);
            Destroy(labelTreasure.gameObject);
        }
    }

    public static void Create(GameObject parent, int index, int countMedal, string conditionShow, int award, int countTreasure)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemAward"));
        go.transform.parent = parent.transform;
        // Row index n sits at y = -30n, so index 2 lands at -60.
        go.transform.localPosition = new Vector3(0f, -30 * index, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        go.GetComponent<ItemAwardWidget>().ShowInfo(countMedal, conditionShow, award, countTreasure);
    }

    public static void Create4Break(GameObject parent, int index, int award)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemAward"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(0f, -30 * index, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        go.GetComponent<ItemAwardWidget>().ShowInfo(-1, null, award, -1);
    }

    public static void Create(GameObject parent, LevelInfo info)
    {
    }
}
