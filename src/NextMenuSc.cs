/*
 * Records a finished level. YildizYap hides three "yildiz_" children of this object to show
 * KontrolerSc.ToplamYildiz. Then, except in the scene "ilkLevel", it keeps the best star count for
 * each level and advances the "sonLevel" unlock in PlayerPrefs, letting it pass 50 only once
 * enough stars are collected.
 */
using UnityEngine;
public class NextMenuSc : MonoBehaviour {
    public int ToplamLevel = 60;

    public void YildizYap ()
    {
        // The count chooses which numbered children to hide: 1, 2 and 3 for three stars; 1, 2 and
        // 6 for two; 1, 5 and 6 for any other positive count; and every number above 3 for zero or
        // less.
        int yildiz = KontrolerSc.ToplamYildiz;
        GameObject[] deact = new GameObject[3];
        int i = 0;

        foreach (Transform child in transform)
        {
            if (child.name.Contains("yildiz_"))
            {
                string yildizno = child.name.Replace("yildiz_", string.Empty);
                int yildiznumara = int.Parse(yildizno);
                if (yildiz > 0)
                {
                    if (yildiz == 3)
                    {
                        if (yildiznumara == 1 || yildiznumara == 2 || yildiznumara == 3)
                        {
                            deact[i] = child.gameObject;
                            i++;
                        }
                    }
                    else if (yildiz == 2)
                    {
                        if (yildiznumara == 1 || yildiznumara == 2 || (yildiznumara == 6))
                        {
                            deact[i] = child.gameObject;
                            i++;
                        }
                    }
                    else
                    {
                        if (yildiznumara == 1 || (yildiznumara == 5 || yildiznumara == 6))
                        {
                            deact[i] = child.gameObject;
                            i++;
                        }
                    }
                }
                else
                {
                    if (yildiznumara > 3)
                    {
                        deact[i] = child.gameObject;
                        i++;
                    }
                }
            }
        }
        // Exactly three children must match, or deact holds a null or overflows.
        for (int a = 0; a < 3; a++)
        {
            deact[a].SetActive(false);
        }
        string levelno = Application.loadedLevelName;
        if (levelno == "ilkLevel")
        {
            return;
        }
        // A missing key reads as 0, and the stored best only ever rises.
        int onceki = PlayerPrefs.GetInt(levelno + "star");
        if (onceki < yildiz)
        {
            PlayerPrefs.SetInt(levelno + "star", yildiz);
        }
        int onceki_seviye = PlayerPrefs.GetInt("sonLevel");
        // Scene names are "level" plus a number; "level12" offers 13 to sonLevel, and this step
        // caps it at 50.
        levelno = levelno.Replace("level", string.Empty);
        int simdiki_seviye = int.Parse(levelno);
        simdiki_seviye += 1;
        if (onceki_seviye < simdiki_seviye && simdiki_seviye < 51)
        {
            PlayerPrefs.SetInt("sonLevel", simdiki_seviye);
        }
        int topstar = 0;
        int starlar = 0;
        // Reaching 51 sets a lasting flag. From then on, the stars of levels 1 to ToplamLevel are
        // summed, and a total of 140 or more sets SandikAcik.
        if (simdiki_seviye == 51)
        {
            PlayerPrefs.SetInt("Tam50yegeldi", 1);
        }
        int tam50 = PlayerPrefs.GetInt("Tam50yegeldi");
        if (tam50 == 1)
        {
            for (int k = 1; k <= ToplamLevel; k++)
            {
                starlar = PlayerPrefs.GetInt("level" + k + "star");
                topstar += starlar;
            }
            if (topstar > 139)
            {
                PlayerPrefs.SetInt("SandikAcik", 1);
            }
        }
        int acik = PlayerPrefs.GetInt("SandikAcik");
        if (onceki_seviye < simdiki_seviye && simdiki_seviye > 50 && acik == 1)
        {
            PlayerPrefs.SetInt("sonLevel", simdiki_seviye);
        }
    }
}
