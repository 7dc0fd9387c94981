/*
 * Returns an enum value's [Description] text, or its ToString() name when there is no such
 * attribute.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace FenneVia.Core.Enums
{

	public static class EnumExtensionMethods
	{
		public static string GetDescription(this Enum GenericEnum)
		{
			Type genericEnumType = GenericEnum.GetType();
			MemberInfo[] memberInfo = genericEnumType.GetMember(GenericEnum.ToString());
			if (memberInfo != null && memberInfo.Length > 0)
			{
				var _Attribs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (_Attribs != null && _Attribs.Count() > 0)
				{
					return ((DescriptionAttribute)_Attribs.ElementAt(0)).Description;
				}
			}
			// Reached when no member or attribute matches: UserRoles.SUPPORT gives "Support
			// Officer", but VerificationState.MISMATCH gives "MISMATCH" and an unnamed
			// (UserRoles)7 gives "7".
			return GenericEnum.ToString();
		}
	}
}
