using System;
using System.Collections;
using System.Reflection;

namespace BaseClientObjects
{
	/// <summary>
	/// Delegate to manage objects events.
	/// </summary>
	public delegate void BaseObjectEvent(BaseObject sender, EventArgs e);

	/// <summary>
	/// Represents a basic object.
	/// </summary>
	/// <remarks>
	/// This is the base for all other objects in the system. Some of properties used in database are in this class (like ID).
	/// </remarks>
	[Serializable]
	public class BaseObject
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public BaseObject()
		{
		}
		
		#region Events

		/// <summary>
		/// This event raises when object data changes.
		/// </summary>
		public event BaseObjectEvent ChangedData;
		
		#endregion
		
		#region methods
		
		/// <summary>
		/// Is called with each Base Class constructor died already.
		/// </summary>
		protected virtual void OnConstructor()
		{
		}

		/// <summary>
		/// Returns a copy of a given object.
		/// </summary>
		/// <returns>New object.</returns>
		public virtual BaseObject Clone()
		{
			// MemberwiseClone copies fields shallowly, so the clone shares the userData Hashtable
			// and any reference fields with the source; adding user data on one shows up on the
			// other.
			return(BaseObject)MemberwiseClone();
		}

		/// <summary>
		/// This function compares current object with another one.
		/// </summary>
		/// <param name="obj">Object to compare.</param>
		/// <returns>True if objects are the same, false otherwise.</returns>
		public virtual bool CompareTo(object obj)
		{
			// A null argument is never equal, and objects of different runtime types never compare
			// equal even if their fields match.
			if(obj == null) return false;
			Type type = GetType();
			if(type != obj.GetType()) return false;
            // Only fields declared on the runtime type and public fields inherited from bases are
            // returned; private fields of base classes such as changed, lockChanging and userData
            // are not part of the comparison.
            FieldInfo[] fieldsArray = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			foreach(FieldInfo field in fieldsArray)
				if(!(field.DeclaringType == typeof(BaseObject) && field.Name == "userData") && !ExemptEquals(field.Name) && !object.Equals(field.GetValue(this), field.GetValue(obj)))
					return false;
			return true;
		}

		/// <summary>
		/// Function to add user's data to the BaseObject.
		/// </summary>
		/// <param name="key"> Key to acces the data.</param>
		/// <param name="value"> Value to store in the list.</param>
		public void AddUserData(string key, object value)
		{
			// Hashtable.Add throws if the key already exists, so each key can be added only once;
			// a null key also throws.
			userData.Add(key,value);
		}

		/// <summary>
		/// Function to get user's data of the BaseObject.
		/// </summary>
		/// <param name="key">Key to acces the stored data.</param>
		/// <returns>User's data object if it exists, otherwise null.</returns>
		public object GetUserData(string key)
		{
			// A missing key and a key stored with a null value both return null here.
			if(userData.ContainsKey(key))
				return userData[key];
			else
				return null;
		}

		/// <summary>
		/// Retruns the user data object's value as a string. If no value is found, empty string wil be returned.
		/// </summary>
		/// <param name="key">The key to retreive the object.</param>
		/// <returns>The object value as a string.</returns>
		public string GetUserDataString(string key)
		{
			// A stored null value under an existing key makes ToString throw, unlike GetUserData
			// which returns the null.
			if(userData.ContainsKey(key))
				return userData[key].ToString();
			else
				return "";
		}

		/// <summary>
		/// Method used to determine if the field given as parameter should be ignored when method
		/// CompareTo is called. Useful if we need a different compare between a source class and its
		/// derived ones. This etting is recursive, so if a derived class returns <b>true</b> for a 
		/// given field, a subsequently derived class will be also exempted when performing a compare.
		/// </summary>
		/// <param name="fieldName">Name of the field to decide is it should be exempted from compare
		/// when performing method CompareTo.</param>
		/// <returns>True if the field should be exempted from compare.</returns>
		protected virtual bool ExemptEquals(string fieldName)
		{
			return false;
		}

		/// <summary>
		/// Locks changehandler to protect from missfiring.
		/// </summary>
		public void LockChanging()
		{
			// Locking is a flag, not a counter, so nested lock calls are released by a single
			// unlock.
			this.lockChanging=true;
		}

		/// <summary>
		/// Unlocks changehandler.
		/// </summary>
		/// <param name="changing">If true, state will be changed.</param>
		public void UnlockChanging(bool changing)
		{
			this.lockChanging=false;
			// Passing false leaves Changed as it was before locking; passing true sets it and
			// raises ChangedData once.
			if(changing)
				this.Changed=true;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Hastable to store basic user data.
		/// </summary>
		protected Hashtable userData = new Hashtable();

		
		private bool lockChanging;
		private bool changed;
		private bool isUpdated;

		/// <summary>
		/// True if the object is state changed.
		/// </summary>
		public virtual bool Changed
		{
			get { return changed; }
			set 
			{
				// While locked, any assignment is dropped entirely, including setting false, and
				// no ChangedData event fires.
				if (lockChanging) return;
				changed = value;
				// The event fires on every unlocked assignment, even when the value does not
				// change.
				if (ChangedData != null) ChangedData(this, new EventArgs()); 
			}
		}

		/// <summary>
		/// Object state to indicate it is a new object.
		/// </summary>
		public bool IsNew { get; set; }
		
		/// <summary>
		/// To indicate it is for deletion
		/// </summary>
		public bool ForDelete { get; set; }
		
		#endregion
	}
}
