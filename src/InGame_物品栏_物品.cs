/*
 * Shows one inventory slot. Calling F_SetUI first caches the slot's label and the item's display
 * name once, then reads the save data for _物品ID to set the label text and whether the slot is
 * active. Items 102 to 105 show "name X count", 6001 also hides itself when its count is zero,
 * 1001 to 1003 show only the name and are toggled by a flag, and any other ID hides the slot.
 */
using UnityEngine;
using UnityEngine.UI;
using BELTELIO;
public class InGame_物品栏_物品 : MonoBehaviour
{
    public int _物品ID;
    Text _Text_物品数量;
    string _物品UIName;

    #region 私有
    bool _IsOK_Init;
    /// <summary>
    /// Runs once per instance because of the _IsOK_Init guard. The label must be the Text on the
    /// second child (index 1), and _物品ID must be set before the first call, because the name is
    /// looked up here.
    /// </summary>
    void F_Init()
    {
        if (_IsOK_Init)
        {
            return;
        }
        _IsOK_Init = true;

        _Text_物品数量 = transform.GetChild(1).GetComponent<Text>();
        _物品UIName = MyDataManager.Instance._SOData_Prop.F_Porp_ID_Get_Info(_物品ID)._PorpName;

        // The text for 1001 to 1003 is written only here, as the plain name, because F_SetUI never
        // sets text for them.
        if (_物品ID == 1001 || _物品ID == 1002 || _物品ID == 1003)
        {
            _Text_物品数量.text = _物品UIName;
        }


    }
    #endregion

    public void F_SetUI()
    {
        F_Init();
        switch (_物品ID)
        {
            case 102:
                F_设置UI信息(MyDataManager.Instance._Data_SL._道具_102);
                break;
            case 103:
                F_设置UI信息(MyDataManager.Instance._Data_SL._道具_103);
                break;
            case 104:
                F_设置UI信息(MyDataManager.Instance._Data_SL._道具_104);
                break;
            case 105:
                F_设置UI信息(MyDataManager.Instance._Data_SL._道具_105);
                break;
            case 6001:
                int 数量 = MyDataManager.Instance._Data_SL._道具_6001;
                F_设置UI信息(数量);
                // A count of 0 still writes "name X 0" to the label, but the slot is hidden.
                gameObject.SetActive(数量 > 0);
                break;
            case 1001:
                gameObject.SetActive(MyDataManager.Instance._Data_SL._获得醒酒石);
                break;
            case 1002:
                gameObject.SetActive(MyDataManager.Instance._Data_SL._获得金片);
                break;
            case 1003:
                gameObject.SetActive(MyDataManager.Instance._Data_SL._获得石之厉);
                break;
            default:
                gameObject.SetActive(false);
                break;
        }
    }
    void F_设置UI信息(int 数量)
    {
        Debug.LogError(_物品ID.ToString() + ">>" + 数量.ToString());
        // For example, a name "A" with a count of 3 gives "A X 3".
        _Text_物品数量.text = _物品UIName + " X " + 数量.ToString();
    }
}
