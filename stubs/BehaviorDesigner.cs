// Stand-in for the Behavior Designer runtime: shared variables, the tree's Behavior and its tasks.
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime
{
	public abstract class SharedVariable { }

	public class SharedString : SharedVariable
	{
		public string Value;
	}

	public class Behavior : UnityEngine.MonoBehaviour
	{
		private readonly Dictionary<string, SharedVariable> m_variables = new Dictionary<string, SharedVariable>();
		public void SetVariable(string name, SharedVariable value) { m_variables[name] = value; }
		public SharedVariable GetVariable(string name) => m_variables.GetValueOrDefault(name);
	}
}

namespace BehaviorDesigner.Runtime.Tasks
{
	public enum TaskStatus { Inactive, Failure, Success, Running }

	public class TaskCategoryAttribute : System.Attribute
	{
		public TaskCategoryAttribute(string category) { }
	}

	public abstract class Task
	{
		public Behavior Owner;
		public virtual void OnStart() { }
		public virtual TaskStatus OnUpdate() => TaskStatus.Success;
		public T GetComponent<T>() where T : UnityEngine.Component => Owner.GetComponent<T>();
	}

	public abstract class Action : Task { }
}
