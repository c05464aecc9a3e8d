/*
 * Stores request parameters as string pairs, turning typed values into text first. Each Add method
 * here ends in the string overload, which keeps a pair only when key and value are both non-empty.
 */
using System;
using System.Collections.Generic;
namespace Top.Api
{
	public class TopDictionary : Dictionary<string, string>
	{
		private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

		public TopDictionary()
		{
		}
		public TopDictionary(IDictionary<string, string> dictionary) : base(dictionary)
		{
		}
		/// <summary>
		/// Formats the value by its type and then calls the string overload, where a null result is
		/// dropped. A DateTime is written in DATE_TIME_FORMAT, a bool as "true" or "false", and
		/// numbers with ToString under the current culture.
		/// </summary>
		public void Add(string key, object value)
		{
			string strValue;
			if (value == null)
			{
				strValue = null;
			}
			else
			{
				if (value is string)
				{
					strValue = (string)value;
				}
				else
				{
					if (value is DateTime?)
					{
						strValue = (value as DateTime?).Value.ToString(DATE_TIME_FORMAT);
					}
					else
					{
						if (value is int?)
						{
							strValue = (value as int?).Value.ToString();
						}
						else
						{
							if (value is long?)
							{
								strValue = (value as long?).Value.ToString();
							}
							else
							{
								if (value is double?)
								{
									strValue = (value as double?).Value.ToString();
								}
								else
								{
									if (value is bool?)
									{
										strValue = (value as bool?).Value.ToString().ToLower();
									}
									else
									{
										strValue = value.ToString();
									}
								}
							}
						}
					}
				}
			}
			this.Add(key, strValue);
		}
		/// <summary>
		/// This hides the base Add, so calls made through a Dictionary reference, or pairs copied
		/// by the constructor, skip this filter. Duplicate keys still throw from base.Add.
		/// </summary>
		public new void Add(string key, string value)
		{
			if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
			{
				base.Add(key, value);
			}
		}
		/// <summary>
		/// A null or empty source adds nothing, and each pair passes through the same empty-value
		/// filter.
		/// </summary>
		public void AddAll(IDictionary<string, string> dict)
		{
			if (dict != null && dict.Count > 0)
			{
				foreach (KeyValuePair<string, string> current in dict)
				{
					this.Add(current.Key, current.Value);
				}
			}
		}
	}
}
