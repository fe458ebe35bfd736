/*
 * Builds ten achievement rows by cloning a template row, then lays them out in the table. Start
 * clones the rows and destroys the template, waits a frame, then reads each row's progress sprite.
 * It waits one more frame, then calls LoadAchieves, which needs achProgress already filled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementsLoader : MonoBehaviour
{

    public Transform achieveDonor;
    private bool loaded;
    private UITable table;

    private  Transform[] rows;
    private int achCnt = 10;
    private UISprite[] achProgress;

    private IEnumerator Start()
    {
        loaded = false;
        table = GetComponent<UITable>();
        rows = new Transform[achCnt];
        achProgress = new UISprite[rows.Length];

        for (int i = 0; i < rows.Length; i++)
        {
            rows[i] = Instantiate(achieveDonor) as Transform;
            rows[i].parent = achieveDonor.parent;
            rows[i].localScale = Vector3.one;
            // Each clone sits 140 units below the previous one, so row 3 (i = 2) lands 280 below
            // the template.
            rows[i].localPosition = achieveDonor.localPosition + new Vector3(0, -140, 0) * i ;
            rows[i].name = "Row" + (i + 1).ToString();
        }
        DestroyObject(achieveDonor.gameObject);

        yield return null;

        for (int i = 0; i < rows.Length; i++)
        {
            // The sprite is the first child of the row's first child, so the row template must
            // keep that shape.
            achProgress[i] = rows[i].GetChild(0).GetChild(0).GetComponent<UISprite>();
        }
        yield return null;
        loaded = true;
        LoadAchieves();
    }

    void LoadAchieves()
    {
        for (int a = 0; a < achCnt; a++)
        {
            achProgress[a].fillAmount = 0.5f;
        }
        table.Reposition();
    }
}
