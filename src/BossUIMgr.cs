/*
 * Toggles a boss UI panel, briefly shows its "Axe" child, and lazily fetches or adds a
 * BossKingBlood on its "BossBlood" child.
 */
using UnityEngine;


public class BossUIMgr : MonoBehaviour {


    Transform m_tranAxe;
    BossKingBlood m_kingBlood;
    public BossKingBlood KingBlood
    {
        get
        {
            // Looked up on first access and cached after that; a missing "BossBlood" child leaves
            // trans null.
            if (m_kingBlood == null)
            {
                Transform trans = transform.Find("BossBlood");
                m_kingBlood = trans.GetComponent<BossKingBlood>();
                if (m_kingBlood == null)
                {
                    m_kingBlood = trans.gameObject.AddComponent<BossKingBlood>();
                }
            }
            return m_kingBlood;
        }
    }

    //------------生命周期--------------
    void Awake() {
        m_tranAxe = transform.Find("Axe");
    }

    //------------自身方法--------------
    public void SetAxeEff() {
        // While the axe is already shown, repeated calls do nothing, so no extra HideAxe timers
        // are queued.
        if (!m_tranAxe.gameObject.activeSelf) {
            m_tranAxe.gameObject.SetActive(true);
            TimerUtil.In(2f, HideAxe);
        }
    }
    void HideAxe() {
        if (m_tranAxe.gameObject.activeSelf) {
            m_tranAxe.gameObject.SetActive(false);
        }
    }

    public void SetVisible(bool visual) {
        this.gameObject.SetActive(visual);
    }
}
