namespace FenneVia.Core.Enums
{

	public static class EnumExtensionMethods
	{
		/// <summary>
		/// Returns the member's Description attribute text, or its name when no attribute is
		/// present.
		/// </summary>
		public static string GetDescription(this System.Enum GenericEnum)
		{
			System.Type genericEnumType = GenericEnum.GetType();
			// Values that match no named member give no entry and fall through to ToString.
			System.Reflection.MemberInfo[] memberInfo = genericEnumType.GetMember(GenericEnum.ToString());
			if ((memberInfo != null && memberInfo.Length > 0))
			{
				var _Attribs = memberInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
				if ((_Attribs != null && System.Linq.Enumerable.Count(_Attribs) > 0))
				{
					// Only the first Description attribute is used.
					return ((System.ComponentModel.DescriptionAttribute)System.Linq.Enumerable.ElementAt(_Attribs, 0)).Description;
				}
			}
			return GenericEnum.ToString();
		}
	}
}
