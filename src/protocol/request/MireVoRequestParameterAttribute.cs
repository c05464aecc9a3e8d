/*
 * Holds the metadata for one request parameter, attached to a property: its key, expected type,
 * length bounds, format string, optional pattern, whether null is allowed, hashing and
 * URL-encoding flags, and an optional alias. The constructor sets every stored setting.
 * NeedRegExp, AliasApply and ApplyParam are read-only values worked out from those settings.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
	/// <summary>
	/// AllowMultiple is false, so a property can carry at most one of these attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class MireVoRequestParameterAttribute : Attribute
	{
		private string paramKey;
		private string paramDesc;
		private Type paramType;
		private int paramMaxLength;
		private int paramMinLength;
		private string paramFormat;
		private string paramRegExp;
		private string paramRegDesc;
		private bool allowNull;
		private bool isMD5;
		private bool needUrlEncode;
		private string paramAlias;

		/// <summary>
		/// Nothing here checks that the minimum length is no larger than the maximum. The default
		/// format "{0}" puts the value in unchanged, and the empty pattern and alias defaults leave
		/// NeedRegExp and AliasApply false.
		/// </summary>
		public MireVoRequestParameterAttribute(string paramKey, Type paramType, int paramMinLength, int paramMaxLength, string paramDesc = "", string paramFormat = "{0}", bool allowNull = false, string paramRegExp = "", string paramRegDesc = "", bool isMD5 = false, bool needUrlEncode = false, string alias = "")
		{
			this.ParamKey = paramKey;
			this.ParamType = paramType;
			this.ParamMaxLength = paramMaxLength;
			this.ParamMinLength = paramMinLength;
			this.ParamDesc = paramDesc;
			this.ParamFormat = paramFormat;
			this.AllowNull = allowNull;
			this.ParamRegExp = paramRegExp;
			this.ParamRegDesc = paramRegDesc;
			this.IsMD5 = isMD5;
			this.NeedUrlEncode = needUrlEncode;
			this.ParamAlias = alias;
		}

		public string ParamKey
		{
			get
			{
				return this.paramKey;
			}
			set
			{
				this.paramKey = value;
			}
		}

		public string ParamDesc
		{
			get
			{
				return this.paramDesc;
			}
			set
			{
				this.paramDesc = value;
			}
		}

		public string Description
		{
			get
			{
				// Fills a looked-up format string with ten values in this order: key, alias,
				// description, type full name, max length, min length, IsMD5, pattern, pattern
				// description and format. Max comes before min, at index 4. If ParamType is null,
				// reading FullName throws.
				return string.Format(eYO1TM7iGlKLL86lCw.empvh6dZSo5pSUG8BZ.eF0YZf0gO(26286), new object[]
				{
					this.ParamKey,
					this.ParamAlias,
					this.ParamDesc,
					this.ParamType.FullName,
					this.ParamMaxLength,
					this.ParamMinLength,
					this.IsMD5,
					this.ParamRegExp,
					this.ParamRegDesc,
					this.ParamFormat
				});
			}
		}

		public Type ParamType
		{
			get
			{
				return this.paramType;
			}
			set
			{
				this.paramType = value;
			}
		}

		public int ParamMaxLength
		{
			get
			{
				return this.paramMaxLength;
			}
			set
			{
				this.paramMaxLength = value;
			}
		}

		public int ParamMinLength
		{
			get
			{
				return this.paramMinLength;
			}
			set
			{
				this.paramMinLength = value;
			}
		}

		public string ParamFormat
		{
			get
			{
				return this.paramFormat;
			}
			set
			{
				this.paramFormat = value;
			}
		}

		public string ParamRegExp
		{
			get
			{
				return this.paramRegExp;
			}
			set
			{
				this.paramRegExp = value;
			}
		}

		public string ParamRegDesc
		{
			get
			{
				return this.paramRegDesc;
			}
			set
			{
				this.paramRegDesc = value;
			}
		}

		public bool NeedRegExp
		{
			get
			{
				// The default empty pattern gives false here, so matching is skipped.
				return !string.IsNullOrEmpty(this.ParamRegExp);
			}
		}

		public bool AllowNull
		{
			get
			{
				return this.allowNull;
			}
			set
			{
				this.allowNull = value;
			}
		}

		public bool IsMD5
		{
			get
			{
				return this.isMD5;
			}
			set
			{
				this.isMD5 = value;
			}
		}

		public bool NeedUrlEncode
		{
			get
			{
				return this.needUrlEncode;
			}
			set
			{
				this.needUrlEncode = value;
			}
		}

		public bool AliasApply
		{
			get
			{
				return !string.IsNullOrEmpty(this.ParamAlias);
			}
		}

		public string ParamAlias
		{
			get
			{
				return this.paramAlias;
			}
			set
			{
				this.paramAlias = value;
			}
		}

		public string ApplyParam
		{
			get
			{
				// For example, key "id" with alias "" gives "id", and the same key with alias
				// "uid" gives "uid".
				if (!this.AliasApply)
				{
					return this.ParamKey;
				}
				return this.ParamAlias;
			}
		}
	}
}
