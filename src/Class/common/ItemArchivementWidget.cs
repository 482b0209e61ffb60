/*
 * Creates one achievement tile. Create instantiates the prefab and places it in a two-row grid.
 * Init then fills the labels and icons from ArchiveInfoData.datas[index + 1], highlighting the
 * tile whose entry matches the current achievement's Id.
 */
using UnityEngine;

public class ItemArchivementWidget : AbstractWidget {
   
    public UILabel labelTitle;
    public UILabel labelSkillPoint;

    public UISprite iconAchive;

    public UISprite iconAchiveForeground;

    void Init(int index)
    {
        // The tile is colored with NGUI markup when datas[index+1] is the current achievement.
        if (index + 1 == ArchiveInfoManager.GetCurrentArchivement().Id)
        {
            labelTitle.text = "[FFE400]" + ArchiveInfoData.datas[index + 1].ArchiveName + "[-]";
            labelSkillPoint.text = "[FFE400]" + ArchiveInfoData.datas[index + 1].SkillPoint + "[-]";
        }
        else
        {
            labelTitle.text = ArchiveInfoData.datas[index + 1].ArchiveName;
            labelSkillPoint.text = ArchiveInfoData.datas[index + 1].SkillPoint +"";
        }

        iconAchive.spriteName = ArchiveInfoData.datas[index + 1].IconLarge;

        iconAchiveForeground.spriteName = ArchiveInfoData.datas[index + 1].IconForeground;

    }

    public static ItemArchivementWidget Create(GameObject parent, int index)
    {
        GameObject ret = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemArchivement"));
        ret.transform.parent = parent.transform;
        // The top row holds indices 0 to 3, at x of -420, -140, 140 and 420 with y of 65. The
        // bottom row starts at x -560. For example, index 8 gives -560 + 4*280 = 560 at y -65.
        if(index<4)
        {
            ret.transform.localPosition = new Vector3(-420 + index * 280, 65, 0);
        }
        else
        {
            ret.transform.localPosition = new Vector3(-560 + (index-4) * 280, -65, 0);
        }

        ret.transform.localScale = new Vector3(1, 1, 1);
        // The parent's rotation is copied so the tile lines up with the panel.
        ret.transform.localEulerAngles = parent.transform.localEulerAngles;
        ret.GetComponent<ItemArchivementWidget>().Init(index);

        return ret.GetComponent<ItemArchivementWidget>();
    }
}
