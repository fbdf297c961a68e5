/*
 * Carries a .NET enum value across to the Java side as a Java object that holds the enum's type
 * and member name. Equality and hashing both use the two fields, and AndroidTypeRegister turns the
 * object back into the enum with Enum.Parse.
 */
using System;

using Java.Lang;

using Com.Telerik.Android.Common;

namespace Telerik.XamarinForms.Common.Android
{
	public class AndroidEnum : Java.Lang.Object
	{
		public AndroidEnum(Type enumType, string memberName)
		{
			this.enumType = enumType;
			this.memberName = memberName;
		}

		public string MemberName
		{
			get
			{
				return this.memberName;
			}
		}

		public Type EnumType
		{
			get 
			{
				return this.enumType;
			}
		}

		public override string ToString()
		{
			return this.memberName;
		}

		public override bool Equals(Java.Lang.Object obj)
		{
			var other = obj as AndroidEnum;
			return other != null && other.EnumType == this.enumType && other.MemberName == this.memberName;
		}

		/// <summary>
		/// The XOR of the two hashes stays consistent with Equals because both fields decide
		/// equality.
		/// </summary>
		public override int GetHashCode()
		{
			return this.enumType.GetHashCode() ^ this.memberName.GetHashCode();
		}

		readonly Type enumType;
		readonly string memberName;
	}
}
