using System;

namespace Cyribex.ComponentLibrary
{
	/// <summary>
	/// 文本框验证的数据类型；TextboxValidator 按数值顺序对应类型数组
	/// </summary>
	public enum DataTypeConstants
	{
		StringType,
		ByteType,
		Int32Type,
		SingleType,
		DoubleType,
		DecimalType,
		DateTimeType
	}
}
