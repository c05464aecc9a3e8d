using System;
using System.Runtime.CompilerServices;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
	/// <summary>
	/// Only one instance is allowed per property, so each property maps to exactly one outgoing
	/// parameter.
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
		/// The defaults make a minimal declaration pass the value unchanged: format "{0}", no
		/// hashing, no URL encoding and no alias. Min and max lengths are stored as given, with no
		/// check of their order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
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
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramKey;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramKey = value;
			}
		}

		public string ParamDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramDesc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramDesc = value;
			}
		}

		public string Description
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The ten values are positional, so their order must match the placeholders of the
				// retrieved format string. Reordering them puts values under the wrong labels.
				// ParamType must be non-null here, or FullName throws.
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
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramType = value;
			}
		}

		public int ParamMaxLength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramMaxLength;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramMaxLength = value;
			}
		}

		public int ParamMinLength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramMinLength;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramMinLength = value;
			}
		}

		/// <summary>
		/// A composite format string with the value as argument 0. For example, "{0:D2}" turns 7
		/// into "07".
		/// </summary>
		public string ParamFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramFormat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramFormat = value;
			}
		}

		public string ParamRegExp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramRegExp;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramRegExp = value;
			}
		}

		public string ParamRegDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramRegDesc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramRegDesc = value;
			}
		}

		/// <summary>
		/// An empty or null pattern means no pattern check is applied. ParamRegDesc only matters
		/// when this is true.
		/// </summary>
		public bool NeedRegExp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return !string.IsNullOrEmpty(this.ParamRegExp);
			}
		}

		public bool AllowNull
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.allowNull;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.allowNull = value;
			}
		}

		public bool IsMD5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isMD5;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.isMD5 = value;
			}
		}

		public bool NeedUrlEncode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.needUrlEncode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.needUrlEncode = value;
			}
		}

		public bool AliasApply
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return !string.IsNullOrEmpty(this.ParamAlias);
			}
		}

		public string ParamAlias
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.paramAlias;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.paramAlias = value;
			}
		}

		/// <summary>
		/// The alias wins whenever it is non-empty. Because the constructor defaults alias to "", a
		/// property without an alias goes out under ParamKey.
		/// </summary>
		public string ApplyParam
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!this.AliasApply)
				{
					return this.ParamKey;
				}
				return this.ParamAlias;
			}
		}
	}
}
