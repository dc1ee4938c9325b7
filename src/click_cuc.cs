/*
 * Lets the player pick a start tile, then a second tile with the same sprite in a straight or
 * diagonal line from it, and clears the sprites of every tile on that line, handing copies of them
 * to a spawned effect. Every tile carries this component, and the selection lives in static fields
 * they all share: cuc_start, cuc_finish, eight direction lists and the reachable set list_enable.
 * A click on a tile runs OnMouseDown and then chay, which makes it the start, spawns eight guide
 * objects and walks the grid in eight directions with the xet_hang_* methods, each ending in
 * chamtre. While the button is held, OnMouseOver and check_sprite mark the path to the hovered
 * tile. Releasing over a marked tile, or clicking a reachable one, runs chay again as the finish
 * step, which calls CalculateAngle and then xoa_chidan.
 */
using UnityEngine;
using System.Collections.Generic;

public class click_cuc : MonoBehaviour
{
    /// <summary>
    /// Prefab that chay spawns four times as the diagonal guides, each turned by goc_chidancheo;
    /// chamtre then shows or hides its children.
    /// </summary>
    public GameObject huongdan_cheo;
    /// <summary>
    /// Prefab that chay spawns four times as the row/column guides, each turned by goc_chidan;
    /// chamtre then shows or hides its children.
    /// </summary>
    public GameObject huongdan_hangcot;
    /// <summary>
    /// Rotation in degrees for the next row/column guide; OnMouseDown resets it to 0 and chay adds
    /// 90 after each guide, giving 0, 90, 180 and 270.
    /// </summary>
    public int goc_chidan;
    /// <summary>
    /// Rotation for the next diagonal guide, stepped the same way as goc_chidan.
    /// </summary>
    public int goc_chidancheo;
    /// <summary>
    /// Prefab that CalculateAngle places on the cut line; it must carry a collider_keo whose
    /// cat_cuc list receives the copies of the cut tiles.
    /// </summary>
    public GameObject keo;
    /// <summary>
    /// Row/column guides shared by all tiles; chamtre addresses them by index: 0 for the walk that
    /// adds a column, 1 drops a row, 2 drops a column, 3 adds a row.
    /// </summary>
    public static List<GameObject> list_chidan_hangcot = new List<GameObject>();
    /// <summary>
    /// Diagonal guides; index 0 belongs to the walk that adds a row and a column, 1 drops a row and
    /// adds a column, 2 drops both, 3 adds a row and drops a column.
    /// </summary>
    public static List<GameObject> list_chidan_cheo = new List<GameObject>();
    public static int gocdo = 0;
    /// <summary>
    /// Each direction list holds the start tile at index 0, then, in walking order, the tiles one
    /// xet_hang_* walk reached; check_sprite and CalculateAngle read them from 0 up to the target
    /// tile.
    /// </summary>
    public static List<GameObject> list_xet_hang_phai = new List<GameObject>();
    public static List<GameObject> list_xet_hang_tren = new List<GameObject>();
    public static List<GameObject> list_xet_hang_trai = new List<GameObject>();
    public static List<GameObject> list_xet_hang_duoi = new List<GameObject>();
    public static List<GameObject> list_xet_hang_cheo_phaiduoi = new List<GameObject>();
    public static List<GameObject> list_xet_hang_cheo_phaitren = new List<GameObject>();
    public static List<GameObject> list_xet_hang_cheo_traitren = new List<GameObject>();
    public static List<GameObject> list_xet_hang_cheo_traiduoi = new List<GameObject>();
    /// <summary>
    /// Every tile reached by any of the eight walks, without the start. The eight lines from one
    /// cell share no other cell, so no tile appears twice. OnMouseDown uses it to tell a finish
    /// click from a new start.
    /// </summary>
    public static List<GameObject> list_enable = new List<GameObject>();
    /// <summary>
    /// True when the next accepted click starts a new selection. OnMouseDown clears it just before
    /// chay for a reachable tile or the start itself, and chay's finish branch sets it back, so it
    /// is true again whenever chay returns.
    /// </summary>
    public static bool kt_click = true;
    /// <summary>
    /// Sprite given to the list_chi cell of each cut tile whose list_ocuc cell still has a sprite.
    /// </summary>
    public Sprite chi_cat;
    /// <summary>
    /// Selected start tile, shared by all tiles; null when nothing is selected.
    /// </summary>
    public static GameObject cuc_start;
    public static GameObject cuc_finish;
    /// <summary>
    /// Prefab copied onto each tile position along a cut; it needs at least two children, and child
    /// 0 must have a SpriteRenderer.
    /// </summary>
    public GameObject prf_cuc;
    /// <summary>
    /// Per tile: true while the pointer is over this tile and it is not the start, so only the tile
    /// under the pointer acts on the release in Update.
    /// </summary>
    public bool click = false;
    /// <summary>
    /// Shared result of the last hover check: true when a selection starts and when the hovered
    /// tile lies in the matching direction list, false otherwise; a release while it is false
    /// clears the selection.
    /// </summary>
    public static bool kt_enable = false;
    /// <summary>
    /// Set on every mouse press and cleared once a release finishes a drag; OnMouseOver handles
    /// hovering only while it is true.
    /// </summary>
    public static bool kiemtra_click = false;
    /// <summary>
    /// When set, the next start plays the wrong_point sound instead of start_point, and the flag is
    /// cleared.
    /// </summary>
    public static bool wrong_point = false;

    /// <summary>
    /// The shared fields are static and keep their values when a scene reloads, so each tile resets
    /// them here; every tile writes the same values, so the repeated runs leave one and the same
    /// state.
    /// </summary>
    void Start()
    {
        gocdo = 0;
        kt_click = true;
        list_chidan_cheo.Clear();//listchidan của 8 hướng cùng các thuật toán xét enable, disable
        list_chidan_hangcot.Clear();
        list_xet_hang_phai.Clear();
        list_xet_hang_tren.Clear();
        list_xet_hang_trai.Clear();
        list_xet_hang_duoi.Clear();
        list_xet_hang_cheo_phaiduoi.Clear();
        list_xet_hang_cheo_phaitren.Clear();
        list_xet_hang_cheo_traitren.Clear();
        list_xet_hang_cheo_traiduoi.Clear();
        list_enable.Clear();
        cuc_start = null;
        cuc_finish = null;
        kt_click = true;
        kt_enable = true;//kiem tra enable
    }

    /// <summary>
    /// Runs on every tile each frame. A release over a tile other than the start, one that has a
    /// sprite, is hovered (click) and passed the last hover check, is treated as a click on that
    /// tile, so a drag can finish a selection.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (cuc_start != null && cuc_start.name != name && GetComponent<SpriteRenderer>().sprite != null &&
                click && kt_enable)
            {
                // Clearing kiemtra_click first stops OnMouseOver from marking paths again until
                // the next press.
                kiemtra_click = false;
                // Goes through the same path as a real click, so OnMouseDown decides from
                // list_enable and cuc_start whether this is a finish.
                OnMouseDown();
            }

            // kt_enable is shared, so after a rejected release every tile schedules its own
            // xoa_chidan 0.2 seconds later.
            if (kt_enable == false)
            {
                Invoke("xoa_chidan", 0.2f);
            }

        }
        // A new press turns hover handling back on for every tile, while Unity's own OnMouseDown
        // on the pressed tile starts or finishes the selection.
        if (Input.GetMouseButtonDown(0))
        {
            kiemtra_click = true;
        }

    }

    /// <summary>
    /// Turns off marker child 0 of every reachable tile except the start. It runs through Invoke
    /// 0.2 seconds after the pointer leaves, when xoa_chidan may already have nulled cuc_start; the
    /// null check then skips every tile.
    /// </summary>
    void tat_vongtron()
    {
        foreach (GameObject obj in list_enable)
        {
            if (cuc_start != null && obj.name != cuc_start.name)
            {
                obj.transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Leaving a tile removes it from release handling and schedules the marker clean-up.
    /// OnMouseOver runs every frame while the pointer rests on a tile, so the path to the tile now
    /// under the pointer is marked again after the clean-up.
    /// </summary>
    void OnMouseExit()//khi vết tay rời đi
    {
        click = false;
        Invoke("tat_vongtron", 0.2f);
    }

    /// <summary>
    /// Called every frame while the pointer is over this tile's collider. It acts only during a
    /// press (kiemtra_click) and with a start chosen. Over another tile, it marks this tile as
    /// hovered and marks the path to it through check_sprite. Over the start itself, it turns off
    /// every marker but the start's, so dragging back to the start drops the path.
    /// </summary>
    void OnMouseOver()//khi vết tay đi qua (mouse over)
    {
        if (GetComponent<Collider2D>().enabled && kiemtra_click)
            if (cuc_start != null && cuc_start.name != name)
            {
                click = true;
                check_sprite(cuc_start, gameObject);
            }
            else if (cuc_start != null && cuc_start.name == name)
            {
                foreach (GameObject obj in list_enable)
                {
                    if (obj.name != cuc_start.name)
                    {
                        obj.transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
            }
    }

    /// <summary>
    /// a is the start and b the hovered tile. The only caller passes its own gameObject as b, so
    /// name equals b.name. The vector a minus b points from the hovered tile back to the start, and
    /// its angle names where the hovered tile lies: near 0 degrees it is left of the start and
    /// looked up in list_xet_hang_trai, near 90 it is below and looked up in list_xet_hang_duoi,
    /// and so on in 10-degree bands. Different sprites, or an angle outside every band, clear
    /// kt_enable.
    /// </summary>
    void check_sprite(GameObject a, GameObject b)//kiem tra object có sprite giống hay khác nhau
    {
        Vector3 vecto = a.transform.position - b.transform.position;
        // Atan2 takes y first and, after Rad2Deg, gives degrees from -180 to 180. Example: start
        // (2,0) and hovered (1,0) give vector (1,0) and angle 0.
        float angle = Mathf.Atan2(vecto.y, vecto.x) * Mathf.Rad2Deg;//cong thuc tinh goc hợp từ 2 vector

        //kiểm tra nếu cả 2 sprite giống nhau thì thực hiện các hướng phím bắn đạn
        if (a.GetComponent<SpriteRenderer>().sprite == b.GetComponent<SpriteRenderer>().sprite)
        {
            // Start from failure; only a match in the chosen direction list below sets it back to
            // true.
            kt_enable = false;
            if (-5 < angle && angle < 5)//kiem tra hướng phải
            {
                // Tiles are compared by name, so each tile must have its own a_row_col name.
                foreach (GameObject obj in list_xet_hang_trai)
                {
                    // The hovered tile must be one the search reached in this direction. Otherwise
                    // nothing lights and kt_enable stays false, so the release clears the selection.
                    if (b.name == obj.name)//xét xem điểm vừa click trùng với 1 điểm nằm ở hướng phải
                    {
                        kt_enable = true;//nếu trùng thì kt_enable =true
                        int i = 0;
                        // Worked case: list [start, t1, t2, t3] with t2 hovered. The do loop marks
                        // t1, then t2, and stops once list[i] is t2. Index i+1 never passes the
                        // hovered tile, and empty tiles (null sprite) on the way stay unmarked.
                        do
                        {
                            if (list_xet_hang_trai[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)//lấy gameobject đầu tiên thỏa mãn diều kiện ở hướng phải và enable nó
                            {
                                list_xet_hang_trai[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_trai[i].name != name);//thực hiện cho tới khi gặp phải điểm click giống với điểm vừa click
                        // Walking back from the end turns off markers left by an earlier hover
                        // farther out, so in the case above t3 goes off and the loop stops at t2.
                        // The hovered tile is in the list and is not the start, so the count is at
                        // least 2 and j > 0 holds.
                        int j = list_xet_hang_trai.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_trai[j].name != name; j--)//xóa bỏ các điểm gameobject nằm sau điểm click
                            {
                                list_xet_hang_trai[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }

            }
            else if (40 < angle && angle < 50)//kiem tra hướng chéo phải dưới
            {
                foreach (GameObject obj in list_xet_hang_cheo_traiduoi)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_cheo_traiduoi[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_cheo_traiduoi[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_cheo_traiduoi[i].name != name);
                        int j = list_xet_hang_cheo_traiduoi.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_cheo_traiduoi[j].name != name; j--)
                            {
                                list_xet_hang_cheo_traiduoi[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }

            }
            else if (85 < angle && angle < 95)//kiem tra hướng dưới
            {
                foreach (GameObject obj in list_xet_hang_duoi)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_duoi[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_duoi[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_duoi[i].name != name);
                        int j = list_xet_hang_duoi.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_duoi[j].name != name; j--)
                            {
                                list_xet_hang_duoi[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (130 < angle && angle < 140)//kiem tra hướng chéo phải trên
            {
                foreach (GameObject obj in list_xet_hang_cheo_phaiduoi)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_cheo_phaiduoi[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_cheo_phaiduoi[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_cheo_phaiduoi[i].name != name);
                        int j = list_xet_hang_cheo_phaiduoi.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_cheo_phaiduoi[j].name != name; j--)
                            {
                                list_xet_hang_cheo_phaiduoi[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (175 < angle && angle < 185)//kiem tra hướng dưới trái
            {
                foreach (GameObject obj in list_xet_hang_phai)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_phai[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_phai[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_phai[i].name != name);
                        int j = list_xet_hang_phai.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_phai[j].name != name; j--)
                            {
                                list_xet_hang_phai[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (-140 < angle && angle < -130)//kiem tra hướng chéo trái trên
            {
                foreach (GameObject obj in list_xet_hang_cheo_phaitren)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_cheo_phaitren[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_cheo_phaitren[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_cheo_phaitren[i].name != name);
                        int j = list_xet_hang_cheo_phaitren.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_cheo_phaitren[j].name != name; j--)
                            {
                                list_xet_hang_cheo_phaitren[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (-95 < angle && angle < -85)//kiem tra hướng trên
            {
                foreach (GameObject obj in list_xet_hang_tren)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_tren[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_tren[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_tren[i].name != name);
                        int j = list_xet_hang_tren.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_tren[j].name != name; j--)
                            {
                                list_xet_hang_tren[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (-50 < angle && angle < -40)//kiem tra hướng chéo trái dưới
            {
                foreach (GameObject obj in list_xet_hang_cheo_traitren)
                {
                    if (b.name == obj.name)
                    {
                        kt_enable = true;
                        int i = 0;
                        do
                        {
                            if (list_xet_hang_cheo_traitren[i + 1].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                list_xet_hang_cheo_traitren[i + 1].transform.GetChild(0).gameObject.SetActive(true);
                            }
                            i++;
                        } while (list_xet_hang_cheo_traitren[i].name != name);
                        int j = list_xet_hang_cheo_traitren.Count - 1;
                        if (j > 0)
                        {
                            for (; list_xet_hang_cheo_traitren[j].name != name; j--)
                            {
                                list_xet_hang_cheo_traitren[j].transform.GetChild(0).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else//trường hợp điểm click không nằm trong 8 vector hướng bắn đạn (có nhiều vecto bắn đạn nhưng xét = vector)
            {
                // Outside every band no path can be marked, so all markers except the start's go
                // off and a release now cancels the selection.
                kt_enable = false;
                foreach (GameObject obj in list_enable)
                {
                    if (obj.name != cuc_start.name)
                    {
                        obj.transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // Tiles with different sprites never pair; this does the same reset as an angle
            // outside every band.
            kt_enable = false;
            foreach (GameObject obj in list_enable)
            {
                if (obj.name != cuc_start.name)
                {
                    obj.transform.GetChild(0).gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Called by name through Invoke from OnMouseDown; passes the mang_ovuong.huongdan entry at the
    /// current step mang_ovuong.buoc to the parent's mang_ovuong.help.
    /// </summary>
    void huongdan()
    {
        transform.parent.gameObject.GetComponent<mang_ovuong>().help(mang_ovuong.huongdan[mang_ovuong.buoc]);
    }
    /// <summary>
    /// Entry point both for Unity's own press on this tile and for a release forwarded by Update.
    /// It first runs the help steps for the first level5x5 level. Then, for a tile with a sprite,
    /// it decides whether this click starts or finishes a selection and hands over to chay. Tiles
    /// without a sprite are ignored.
    /// </summary>
    void OnMouseDown()
    {
        // Help mode only: it removes the object tagged tay and, while steps remain, calls huongdan
        // 3 seconds later on an even step or at once on an odd one.
        if (Application.loadedLevelName == "level5x5" && click_level.level == 1 && click_icon.kt_help == true)
        {
            GameObject a = GameObject.FindGameObjectWithTag("tay");
            if (a != null)
            {
                Destroy(a);
            }
            if (mang_ovuong.buoc < mang_ovuong.huongdan.Length)//đoạn code hiển thị hướng dẫn
            {
                if (mang_ovuong.buoc % 2 == 0)//buoc chẵn
                {
                    Invoke("huongdan", 3.0f);
                }
                else//buoc le
                {
                    Invoke("huongdan", 0.0f);
                }
            }
        }
        if (GetComponent<SpriteRenderer>().sprite != null) 
        {
            // Reset so that chay's four guide rotations start from 0 on every call.
            goc_chidan = 0;
            goc_chidancheo = 0;
            // A click on a tile reached from the current start, or on the start itself, becomes a
            // finish. Any other tile leaves kt_click true and so becomes a new start.
            foreach (GameObject obj in list_enable)
            {
                if (name == obj.name)
                {
                    kt_click = false;//kt_click chuyển thành false nếu điểm click khác form
                }
            }
            if (cuc_start != null && cuc_start.name == name)
            {
                kt_click = false;//kt_click trở thành false nếu điểm click trùng 1 điểm với điểm bắt đầu 
            }

            chay();
        }
    }

    /// <summary>
    /// With kt_click true, makes this tile the start: plays a sound, rebuilds the eight guides,
    /// seeds each direction list with this tile and runs the eight walks. With kt_click false,
    /// makes it the finish, cuts the path with CalculateAngle when it differs from the start, and
    /// schedules xoa_chidan. Every call first turns off all markers in mang_ovuong.list_ocuc, which
    /// is read with 1-based indices 1..sohang and 1..socot.
    /// </summary>
    void chay()
    {
        // A fresh start counts as passing the hover check, so releasing on the start before any
        // hover does not cancel it in Update.
        kt_enable = true;
        for (int i = 1; i <= mang_ovuong.sohang; i++)//thuật toán enable những điểm dừng khi bắn đạn
        {
            for (int j = 1; j <= mang_ovuong.socot; j++)
            {
                mang_ovuong.list_ocuc[i, j].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        if (GetComponent<SpriteRenderer>().sprite != null)
        {
            if (kt_click == true)
            {
                if (wrong_point == true)
                {
                    wrong_point = !wrong_point;
                    GameObject.Find("wrong_point").gameObject.GetComponent<AudioSource>().Play();
                }
                else
                {
                    GameObject.Find("start_point").gameObject.GetComponent<AudioSource>().Play();
                }
                //gán biến bắt đầu = object hiện tại
                cuc_start = gameObject;

                //khởi tạo 8 chiếc đạn bắn theo 8 hướng
                foreach (GameObject element in list_chidan_hangcot)//hủy bỏ chỉ đạo nếu có click vào điểm click ít nhất lần 2 (với lần 1 click vào điểm chưa được click)
                {

                    if (element != null)
                        Destroy(element);
                }
                foreach (GameObject element in list_chidan_cheo)
                {
                    if (element != null)
                        Destroy(element);
                }
                // The direction lists are emptied only here and in Start; xoa_chidan leaves them
                // as they are.
                list_enable.Clear();
                list_chidan_cheo.Clear();
                list_chidan_hangcot.Clear();
                list_xet_hang_duoi.Clear();
                list_xet_hang_phai.Clear();
                list_xet_hang_trai.Clear();
                list_xet_hang_tren.Clear();
                list_xet_hang_cheo_phaiduoi.Clear();
                list_xet_hang_cheo_phaitren.Clear();
                list_xet_hang_cheo_traiduoi.Clear();
                list_xet_hang_cheo_traitren.Clear();
                // Guide k is spawned at this tile and turned 90*k degrees on top of its own
                // rotation; chamtre later picks it by the same k.
                for (int i = 0; i < 4; i++)//tất cả khá giống đoạn code spawn_object ở float_object
                {
                    list_chidan_hangcot.Add((GameObject)Instantiate(huongdan_hangcot.gameObject, transform.position, transform.rotation));
                    list_chidan_hangcot[i].transform.Rotate(new Vector3(0, 0, goc_chidan));
                    goc_chidan = goc_chidan + 90;
                }
                // The diagonal guides use the same scheme, four of them at 0, 90, 180 and 270
                // degrees.
                for (int i = 0; i < 4; i++)//tất cả khá giống đoạn code spawn_object ở float_object
                {
                    list_chidan_cheo.Add((GameObject)Instantiate(huongdan_cheo.gameObject, transform.position, transform.rotation));
                    list_chidan_cheo[i].transform.Rotate(new Vector3(0, 0, goc_chidancheo));
                    goc_chidancheo = goc_chidancheo + 90;
                }

                // Child 0 of a tile is its marker; the start's marker stays on while the others
                // are switched.
                transform.GetChild(0).gameObject.SetActive(true);
                // Tile names follow a_<row>_<col>, the same pattern the walks pass to FindChild;
                // a_3_4 gives row 3, column 4. int.Parse throws if a name lacks two numeric parts
                // after underscores.
                string[] arr = name.Split(new char[] { '_' });
                int temp_hang = int.Parse(arr[1]);//lấy tệp hàng cột từ tên object
                int temp_cot = int.Parse(arr[2]);
                // Each direction list begins with the start, so check_sprite can read index i+1
                // starting from 0, and CalculateAngle cuts from the start onward.
                list_xet_hang_phai.Add(gameObject);
                list_xet_hang_duoi.Add(gameObject);
                list_xet_hang_tren.Add(gameObject);
                list_xet_hang_trai.Add(gameObject);
                list_xet_hang_cheo_phaiduoi.Add(gameObject);
                list_xet_hang_cheo_phaitren.Add(gameObject);
                list_xet_hang_cheo_traiduoi.Add(gameObject);
                list_xet_hang_cheo_traitren.Add(gameObject);
                // Each walk also fills list_enable and ends by calling chamtre for its guide,
                // unless the start already sits on that edge. In that case neither runs, and that
                // guide's children are left untouched.
                xet_hang_phai(temp_hang, temp_cot);//gọi hàm thuật toán tìm kiếm khi bắn chỉ đạn xong
                xet_hang_tren(temp_hang, temp_cot);
                xet_hang_trai(temp_hang, temp_cot);
                xet_hang_duoi(temp_hang, temp_cot);
                xet_hang_cheo_phaiduoi(temp_hang, temp_cot);
                xet_hang_cheo_phaitren(temp_hang, temp_cot);
                xet_hang_cheo_traitren(temp_hang, temp_cot);
                xet_hang_cheo_traiduoi(temp_hang, temp_cot);
            }
            else
            {
                //add điểm cuối 
                transform.GetChild(0).gameObject.SetActive(true);
                // The finish marker is shown, though the xoa_chidan scheduled below turns it off
                // again.
                cuc_finish = gameObject;
                GameObject.Find("end_point").gameObject.GetComponent<AudioSource>().Play();
                kt_click = true;//kt_click trở lại true để bắt đầu lại cuộc chơi
                //gán vector from start-end
                if (cuc_finish != cuc_start)
                {
                    // The argument order is finish then start, so CalculateAngle's vector points
                    // from the finish to the start, the same way as in check_sprite.
                    CalculateAngle(cuc_finish, cuc_start);
                    Invoke("xoa_chidan", 0.2f);
                }
                else
                {
                    Invoke("xoa_chidan", 0);
                }
            }
        }
        else
        {
            xoa_chidan();
        }
    }

    /// <summary>
    /// Ends a selection: turns off the markers on the start, the finish and every grid cell,
    /// destroys the guides, nulls the shared start and finish and empties the reachable set. The
    /// direction lists are kept. Update may schedule this once per tile, so it can run several
    /// times in a row.
    /// </summary>
    void xoa_chidan()
    {
        if (cuc_start != null)
        {
            cuc_start.transform.GetChild(0).gameObject.SetActive(false);
        }


        if (cuc_finish != null)
        {
            cuc_finish.transform.GetChild(0).gameObject.SetActive(false);
        }

        cuc_start = null;
        cuc_finish = null;
        for (int i = 1; i <= mang_ovuong.sohang; i++)
        {
            for (int j = 1; j <= mang_ovuong.socot; j++)
            {
                mang_ovuong.list_ocuc[i, j].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        foreach (GameObject element in list_chidan_hangcot)
        {
            if (element != null)
                Destroy(element);
        }
        foreach (GameObject element in list_chidan_cheo)
        {
            if (element != null)
                Destroy(element);
        }
        list_enable.Clear();
        list_chidan_cheo.Clear();
        list_chidan_hangcot.Clear();
    }

    /// <summary>
    /// Cuts the path from the start y to the finish x. gocx and gocy are the start minus the
    /// finish, and the same 10-degree bands as in check_sprite choose the direction list that holds
    /// the path. Within the chosen band, a keo effect is spawned on the extended line and turned by
    /// the angle. The list is then walked from index 0, the start, up to and including the finish.
    /// </summary>
    void CalculateAngle(GameObject x, GameObject y)
    {
        float gocx = y.transform.position.x - x.transform.position.x;
        float gocy = y.transform.position.y - x.transform.position.y;
        Vector3 vecto = y.transform.position - x.transform.position;
        float angle = Mathf.Atan2(vecto.y, vecto.x) * Mathf.Rad2Deg;

        // Finish left of the start: the effect goes at x 7, on the start's row.
        if (-5 < angle && angle < 5)
        {
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(7, cuc_start.transform.position.y, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;
            // Each tile gets a prf_cuc copy that is handed to the effect's collider_keo.cat_cuc.
            // Empty tiles are copied too, but only tiles with a sprite get the overlay on child 0
            // and have child 1 shown.
            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_trai[i].transform.position, list_xet_hang_trai[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_trai[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_trai[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    // The overlay sprite is the parent's mang_ovuong.vet_cuc entry at index
                    // mang_ovuong.Button_Style.
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                // Sorting order 6 draws the copy above renderers in the same layer with a lower
                // order.
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                // Full scan of the 1-based grids for the list_bong cell named like this tile. That
                // cell is blanked, and the list_ocuc cell at the same indices decides whether
                // list_chi gets chi_cat.
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_trai[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                // The tile is blanked after it is copied, so the copy keeps the original sprite.
                // The loop test looks at the tile just processed, so the finish is included before
                // the loop stops.
                list_xet_hang_trai[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_trai[i - 1].name != cuc_finish.name);

        }
        if (40 < angle && angle < 50)
        {
            // haiphay is the y at which the line through the start, with slope gocy/gocx, meets x
            // = 6. Example: start (1,2) and finish (0,1) give gocx = gocy = 1 and angle 45, so
            // haiphay = (6 - 1 + 2) / 1 = 7, and the effect sits at (6,7) on the line y = x + 1.
            // gocx is not zero inside this band.
            double haiphay = (gocy * 6 - gocy * cuc_start.transform.position.x + gocx * cuc_start.transform.position.y) / gocx;
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(6, (float)haiphay, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;
            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_cheo_traiduoi[i].transform.position, list_xet_hang_cheo_traiduoi[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_cheo_traiduoi[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_cheo_traiduoi[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_cheo_traiduoi[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                list_xet_hang_cheo_traiduoi[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_cheo_traiduoi[i - 1].name != cuc_finish.name);
        }
        if (85 < angle && angle < 95)
        {
            // Finish below the start: the effect goes at y 8, in the start's column.
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(cuc_start.transform.position.x, 8, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;
            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_duoi[i].transform.position, list_xet_hang_duoi[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_duoi[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_duoi[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_duoi[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                list_xet_hang_duoi[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_duoi[i - 1].name != cuc_finish.name);
        }
        if (130 < angle && angle < 140)
        {
            // Here the line is solved for x at y = 7 instead. Example: start (0,2) and finish
            // (1,1) give gocx = -1, gocy = 1 and angle 135, so haiphay = (7 - 0 - 2) / -1 = -5;
            // the line through (0,2) with slope -1 reaches y = 7 at x = -5.
            double haiphay = (-gocx * 7 - gocy * cuc_start.transform.position.x + gocx * cuc_start.transform.position.y) / -gocy;
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3((float)haiphay, 7, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;
            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_cheo_phaiduoi[i].transform.position, list_xet_hang_cheo_phaiduoi[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_cheo_phaiduoi[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_cheo_phaiduoi[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_cheo_phaiduoi[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }

                list_xet_hang_cheo_phaiduoi[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_cheo_phaiduoi[i - 1].name != cuc_finish.name);
        }
        if (175 < angle && angle < 185)
        {
            // Finish right of the start: the effect goes at x -7, on the start's row.
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(-7, cuc_start.transform.position.y, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;
            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_phai[i].transform.position, list_xet_hang_phai[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_phai[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_phai[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_phai[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                list_xet_hang_phai[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_phai[i - 1].name != cuc_finish.name);
        }
        if (-140 < angle && angle < -130)
        {
            // Same line formula as in the 45-degree band, evaluated at x = -6.
            double haiphay = (gocy * -6 - gocy * cuc_start.transform.position.x + gocx * cuc_start.transform.position.y) / gocx;
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(-6, (float)haiphay, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;
            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_cheo_phaitren[i].transform.position, list_xet_hang_cheo_phaitren[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_cheo_phaitren[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_cheo_phaitren[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_cheo_phaitren[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                list_xet_hang_cheo_phaitren[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_cheo_phaitren[i - 1].name != cuc_finish.name);
        }
        if (-95 < angle && angle < -85)
        {
            // Finish above the start: the effect goes at y -8, in the start's column.
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(cuc_start.transform.position.x, -8, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;

            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_tren[i].transform.position, list_xet_hang_tren[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_tren[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_tren[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_tren[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                list_xet_hang_tren[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_tren[i - 1].name != cuc_finish.name);
        }
        if (-50 < angle && angle < -40)
        {
            // Same formula at x = 6; here gocy/gocx is near -1, so the line falls toward the
            // right.
            double haiphay = (gocy * 6 - gocy * cuc_start.transform.position.x + gocx * cuc_start.transform.position.y) / gocx;
            GameObject effect = (GameObject)Instantiate(keo.gameObject, new Vector3(6, (float)haiphay, 0), transform.rotation);
            effect.transform.Rotate(0, 0, angle);
            int i = 0;

            do
            {
                GameObject noi_cat = (GameObject)Instantiate(prf_cuc.gameObject, list_xet_hang_cheo_traitren[i].transform.position, list_xet_hang_cheo_traitren[i].transform.rotation);
                noi_cat.GetComponent<SpriteRenderer>().sprite = list_xet_hang_cheo_traitren[i].GetComponent<SpriteRenderer>().sprite;
                if (list_xet_hang_cheo_traitren[i].GetComponent<SpriteRenderer>().sprite != null)
                {
                    noi_cat.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = transform.parent.GetComponent<mang_ovuong>().vet_cuc[mang_ovuong.Button_Style];
                    noi_cat.transform.GetChild(1).gameObject.SetActive(true);
                }
                effect.gameObject.GetComponent<collider_keo>().cat_cuc.Add(noi_cat);
                noi_cat.GetComponent<SpriteRenderer>().sortingOrder = 6;
                for (int m = 1; m <= mang_ovuong.sohang; m++)
                {
                    for (int n = 1; n <= mang_ovuong.socot; n++)
                    {
                        if (mang_ovuong.list_bong[m, n].name == list_xet_hang_cheo_traitren[i].name)
                        {
                            mang_ovuong.list_bong[m, n].GetComponent<SpriteRenderer>().sprite = null;
                            if (mang_ovuong.list_ocuc[m, n].gameObject.GetComponent<SpriteRenderer>().sprite != null)
                            {
                                mang_ovuong.list_chi[m, n].GetComponent<SpriteRenderer>().sprite = chi_cat;
                            }
                        }
                    }

                }
                list_xet_hang_cheo_traitren[i].GetComponent<SpriteRenderer>().sprite = null;
                i++;
            } while (list_xet_hang_cheo_traitren[i - 1].name != cuc_finish.name);
        }
    }

    /// <summary>
    /// Sizes guide k in list_chidan to the farthest tile with a sprite in list_obj. soct counts
    /// back from the end past empty tiles and stops at the first tile with a sprite; index 0, the
    /// start, has one, so soct is at least 0. Each guide child's name is split on 'n', and the part
    /// after the first 'n' is parsed as an int; children numbered up to soct are shown and the rest
    /// hidden. Example: [start, empty, same, empty] gives soct = 2.
    /// </summary>
    void chamtre(List<GameObject> list_chidan, int k, List<GameObject> list_obj)//list_chidan-8 đạn bắn
    {
        int soct = list_obj.Count;
        while (soct > 0)
        {
            soct--;

            if (list_obj[soct].gameObject.GetComponent<SpriteRenderer>().sprite != null)
            {
                break;
            }
        }
        foreach (Transform child in list_chidan[k].transform)//từng hướng bắn đạn
        {
            string[] name1 = child.name.Split(new char[] { 'n' });
            if (int.Parse(name1[1]) <= soct)
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Recursive walk from (hang, cot) that adds a column each step. The comparison is against this
    /// tile's sprite, which is the start's, since chay on the start makes the call. A neighbour
    /// with the same sprite or no sprite joins list_xet_hang_phai and list_enable, and the walk
    /// goes on. The first tile with another sprite stops the walk and is left out. Example on 5
    /// columns from column 2, with columns 3 and 4 empty and column 5 a match: all three are added,
    /// and chamtre shows guide 0 children up to 3.
    /// </summary>
    void xet_hang_phai(int hang, int cot)
    {
        if (cot < mang_ovuong.socot)
        {
            cot++;
            // FindChild looks the neighbour up among the parent's children by its a_row_col name;
            // the recursion goes one call deeper for each tile added.
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_phai.Add(aa);
                list_enable.Add(aa);
                if (cot < mang_ovuong.socot)
                {
                    xet_hang_phai(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_hangcot, 0, list_xet_hang_phai);
                }
            }
            else
            {
                chamtre(list_chidan_hangcot, 0, list_xet_hang_phai);
            }
        }
    }

    /// <summary>
    /// The same walk dropping a row down to row 1; it ends with chamtre for row/column guide 1.
    /// </summary>
    void xet_hang_tren(int hang, int cot)
    {
        if (hang > 1)
        {
            hang--;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_tren.Add(aa);
                list_enable.Add(aa);
                if (hang > 1)
                {
                    xet_hang_tren(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_hangcot, 1, list_xet_hang_tren);
                }
            }
            else
            {
                chamtre(list_chidan_hangcot, 1, list_xet_hang_tren);
            }
        }
    }

    /// <summary>
    /// The same walk dropping a column down to column 1; it ends with chamtre for row/column guide
    /// 2.
    /// </summary>
    void xet_hang_trai(int hang, int cot)
    {
        if (cot > 1)
        {
            cot--;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_trai.Add(aa);
                list_enable.Add(aa);
                if (cot > 1)
                {
                    xet_hang_trai(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_hangcot, 2, list_xet_hang_trai);
                }
            }
            else
            {
                chamtre(list_chidan_hangcot, 2, list_xet_hang_trai);
            }
        }
    }

    /// <summary>
    /// The same walk adding a row up to sohang; it ends with chamtre for row/column guide 3.
    /// </summary>
    void xet_hang_duoi(int hang, int cot)
    {
        if (hang < mang_ovuong.sohang)
        {
            hang++;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_duoi.Add(aa);
                list_enable.Add(aa);
                if (hang < mang_ovuong.sohang)
                {
                    xet_hang_duoi(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_hangcot, 3, list_xet_hang_duoi);
                }
            }
            else
            {
                chamtre(list_chidan_hangcot, 3, list_xet_hang_duoi);
            }
        }
    }

    /// <summary>
    /// Diagonal walk adding a row and a column. Both bounds are checked, so it stops at whichever
    /// edge comes first, and it ends with diagonal guide 0.
    /// </summary>
    void xet_hang_cheo_phaiduoi(int hang, int cot)
    {
        if (hang < mang_ovuong.sohang && cot < mang_ovuong.socot)
        {
            hang++;
            cot++;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_cheo_phaiduoi.Add(aa);
                list_enable.Add(aa);
                if (hang < mang_ovuong.sohang && cot < mang_ovuong.socot)
                {
                    xet_hang_cheo_phaiduoi(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_cheo, 0, list_xet_hang_cheo_phaiduoi);
                }
            }
            else
            {
                chamtre(list_chidan_cheo, 0, list_xet_hang_cheo_phaiduoi);
            }
        }
    }

    /// <summary>
    /// Diagonal walk dropping a row and adding a column, bounded by row 1 and socot; it ends with
    /// diagonal guide 1.
    /// </summary>
    void xet_hang_cheo_phaitren(int hang, int cot)
    {
        if (hang > 1 && cot < mang_ovuong.socot)
        {
            hang--;
            cot++;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_cheo_phaitren.Add(aa);
                list_enable.Add(aa);
                if (hang > 1 && cot < mang_ovuong.socot)
                {
                    xet_hang_cheo_phaitren(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_cheo, 1, list_xet_hang_cheo_phaitren);
                }
            }
            else
            {
                chamtre(list_chidan_cheo, 1, list_xet_hang_cheo_phaitren);
            }
        }
    }

    /// <summary>
    /// Diagonal walk dropping both a row and a column, bounded by row 1 and column 1; it ends with
    /// diagonal guide 2.
    /// </summary>
    void xet_hang_cheo_traitren(int hang, int cot)
    {
        if (hang > 1 && cot > 1)
        {
            hang--;
            cot--;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_cheo_traitren.Add(aa);
                list_enable.Add(aa);
                if (hang > 1 && cot > 1)
                {
                    xet_hang_cheo_traitren(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_cheo, 2, list_xet_hang_cheo_traitren);
                }
            }
            else
            {
                chamtre(list_chidan_cheo, 2, list_xet_hang_cheo_traitren);
            }
        }
    }

    /// <summary>
    /// Diagonal walk adding a row and dropping a column, bounded by sohang and column 1; it ends
    /// with diagonal guide 3.
    /// </summary>
    void xet_hang_cheo_traiduoi(int hang, int cot)
    {
        if (hang < mang_ovuong.sohang && cot > 1)
        {
            hang++;
            cot--;
            GameObject aa = transform.parent.transform.FindChild("a_" + hang + "_" + cot).gameObject;
            if (aa.GetComponent<SpriteRenderer>().sprite == GetComponent<SpriteRenderer>().sprite || aa.GetComponent<SpriteRenderer>().sprite == null)
            {
                list_xet_hang_cheo_traiduoi.Add(aa);
                list_enable.Add(aa);
                if (hang < mang_ovuong.sohang && cot > 1)
                {
                    xet_hang_cheo_traiduoi(hang, cot);
                }
                else
                {
                    chamtre(list_chidan_cheo, 3, list_xet_hang_cheo_traiduoi);
                }
            }
            else
            {
                chamtre(list_chidan_cheo, 3, list_xet_hang_cheo_traiduoi);
            }
        }
    }
}
