using UnityEngine;

public class RandomBoxEffect : MonoBehaviour 
{

	public GameObject m_HealingPrefab;//回復
	public GameObject m_DefencePerfab;//防禦
	public GameObject m_AttackPrefab;//攻撃
	private GameObject m_effectObj;

	private Transform m_parent;
	private GameObject effectobj;
	private bool m_creatEffectBool = true;
	public void ShowRandomBoxEffect(GameDefine.RANDOMBOX _type,bool _show)
	{
		switch(_type){
		case GameDefine.RANDOMBOX.HEAL:
			effectobj = m_HealingPrefab;
			m_parent = transform;
				break;
		case GameDefine.RANDOMBOX.DEFENCE:
			effectobj = m_DefencePerfab;
			m_parent = transform;
			break;
		case GameDefine.RANDOMBOX.ATTACK:
			effectobj = m_AttackPrefab;
			m_parent = transform;
			break;
		}
		if(_show){
			// Only one effect is created until a hide, which lets the next show create one of its type.
			if (m_creatEffectBool) {
				m_effectObj = Instantiate(effectobj, transform.position, transform.rotation) as GameObject;
				// Parenting makes the effect follow the picker.
				m_effectObj.transform.parent = m_parent;
				m_creatEffectBool = false;
			}
		}else if (m_effectObj != null){
			m_effectObj.SetActive(_show);
			m_creatEffectBool = true;
		}
	}
}
