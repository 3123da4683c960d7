#if UNITY_4
using UnityEngine;
#endif
using System;
using Behavior = BehaviorDesigner.Runtime.Behavior;

namespace BehaviorDesigner.Runtime.Tasks.Enemy
{
    [TaskCategory("Enemy/zombie")]
    public class AcPlayStormSkill : Action
    {
        private EnemyModel m_enemyModel;
        private BehaviorDesigner.Runtime.SharedString m_curSkillId;

        public AcPlayStormSkill()
        {

        }

        public override void OnStart()
        {
            m_enemyModel = GetComponent<EnemyModel>();
            m_curSkillId = Owner.GetVariable("m_curSkillId") as BehaviorDesigner.Runtime.SharedString;
        }

        public override TaskStatus OnUpdate()
        {
            UnityEngine.Transform target = GameModeManager.Instance.GetEnemyTarget(3, m_enemyModel.enemy_type, EnemyModel.E_TEAM.None);
            if (target != null)
            {
                UnityEngine.GameObject storm = ResoucesLoading.Instance.Instantiate("Storm");
                StormSkill stormSkill = storm.GetComponent<StormSkill>();
                storm.transform.position = m_enemyModel.HitPoint.transform.position;
                float atkPowerInc = m_enemyModel.GetSkillFloatValue(m_curSkillId.Value, "param_2");
                float malusSpeed = m_enemyModel.GetSkillFloatValue(m_curSkillId.Value, "param_3");
                float atkRange = m_enemyModel.GetSkillFloatValue(m_curSkillId.Value, "param_4");
                float elecTime = m_enemyModel.GetSkillFloatValue(m_curSkillId.Value, "param_5");
                float durationTime = m_enemyModel.GetSkillFloatValue(m_curSkillId.Value, "param_6");
                stormSkill.InitSkill(atkPowerInc, malusSpeed, atkRange, elecTime, durationTime, m_enemyModel, true);
                
                return TaskStatus.Success;
            }

            return TaskStatus.Failure;
        }
    }
}
