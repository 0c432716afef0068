using System;

namespace Common
{
	public class RegisterBit : IRegisterBitThing
	{
		/// <summary>
		/// Precedence is user value, then board value, then DefaultValue; null means not set.
		/// </summary>
		private bool? _SetValue = null;
		private bool? _ReadValue = null;
		private string _BitName;

		public string BitName
		{
			get { return _BitName; }
			set
			{
				_BitName = value;
			}
		}
		public int BitNumber
		{
			get;
			set;
		}
		public string RelatedBlock
		{
			get;
			set;
		}
		public string Description
		{
			get;
			set;
		}
		public bool DefaultValue
		{
			get;
			set;
		}

        bool _AllowUserEdit = true; 
	    public bool AllowUserEdit 
	    {
	        get
	        {
	            // Reserved bits ignore the stored flag and follow TI mode, so setting
	            // AllowUserEdit on them has no effect.
	            if (this is DefaultBit)
	            {
                    return GlobalValues.Instance.IsInTIMode;
	            }
	            return _AllowUserEdit;
	        } 
	        set
	        {
	            _AllowUserEdit = value;
	        }
	    }

	    /// <summary>
        /// This is to be used when multiple controls are on the same field of a tab. E.G. Two Channels separated by a label
        /// 
        /// For Example:
        /// <root:TransmitterSwingControl  Grid.Column="8" Grid.ColumnSpan="2" Grid.Row="7"  BitGroup="{Binding [0x6F].Group}" />
        /// <root:TransmitterSwingControl  Grid.Column="11" Grid.ColumnSpan="2" Grid.Row="7" BitGroup="{Binding [0x6F].Group}" IsStretched="True"  />
        /// 
        /// Both are scattered across columns 8-15.  The labels are contained within the TransmitterSwingControl.  The default column width is the whole tab divided by 16, so they both would be in a "large" control
        /// that has width of 3-8 grid points depending on size of window.
        /// 
        /// Adding IsStretched="True" on for the second one will remove the label of the second one and the width becomes the whole grid. 
        /// 
        /// In the above examples, the width of the second control would be 3/4 the size.
        /// 
        /// Good for those pesky single bits on the end.  Sloppy but useful
        /// </summary>
	    public bool IsStretched { get; set; }


        public bool Changed { get; private set; }

		public string StringValue
		{
			get
			{
				return (this.Value ? "1" : "0");
			}
		}


		public string GUIValue
		{
			get { return StringValue; }
		}


		public bool Value
		{
			get
			{
				return (_SetValue ?? _ReadValue) ?? DefaultValue;
			}
			// Writes are silently dropped when editing is not allowed, so callers cannot tell a
			// set failed.
			set
			{
				if (AllowUserEdit)
				{
					Changed = true;
					_SetValue = value;
				}
			}
		}

		public void SetValue(bool value)
		{
			this.Value = value;
		}

		public void SetValue(string value)
		{
			// Any string other than "true" in any case sets false; a null string throws.
			SetValue(value.ToLower() == "true");
		}

		public RegisterBit()
		{
			Changed = false;

		}

		/// <summary>
		/// A board read discards any pending user value so the board value shows; reserved bits
		/// keep theirs.
		/// </summary>
		public void ReadInValue(bool value)
		{

			if(this is DefaultBit)
			{
				return;
			}

			_SetValue = null;
			_ReadValue = value;
		}

		/// <summary>
		/// Subject to AllowUserEdit like any user set, so locked bits are not reset.
		/// </summary>
		internal void Reset()
		{
			this.Value = false;

		}
	}
}
