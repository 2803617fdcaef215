using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Class for holding the properties of an Image
    /// </summary>
    [Serializable]
    public class ImageProperties : MetaDataProperties
    {
        private int k;
        private int l;
        private int m;
        private DateTime n;
        private float p;
        private float q;
        private float r;

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageProperties()
        {
        }
        #endregion Constructor

        #region Properties
        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return k;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                k = value;
            }
        }

        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return l;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                l = value;
            }
        }

        public int BitDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m = value;
            }
        }

        public DateTime DateTaken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return n;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                n = value;
            }
        }

        public float HorizontalResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return p;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                p = value;
            }
        }

        public float VerticalResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return q;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                q = value;
            }
        }

        public float Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return r;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                r = value;
            }
        }
        #endregion Properties

        #region Public Methods...

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Clone(object p_MetaDataProperties)
        {
            try
            {
                if (p_MetaDataProperties is ImageProperties)
                {
                    ImageProperties _Templated_p_ImagePropTemplated = p_MetaDataProperties as ImageProperties;

                    this.Extension                  = _Templated_p_ImagePropTemplated.Extension;
                    this.FileName                   = _Templated_p_ImagePropTemplated.FileName;
                    this.IsHidden                   = _Templated_p_ImagePropTemplated.IsHidden;
                    this.IsReadOnly                 = _Templated_p_ImagePropTemplated.IsReadOnly;
                    this.LastAccessTimeDate         = _Templated_p_ImagePropTemplated.LastAccessTimeDate;
                    this.LastModifiedDate           = _Templated_p_ImagePropTemplated.LastModifiedDate;
                    this.m_ExtraProperty            = new Dictionary<string, string>(_Templated_p_ImagePropTemplated.m_ExtraProperty);
                    this.Size                       = _Templated_p_ImagePropTemplated.Size;
                    this.Attributes                 = _Templated_p_ImagePropTemplated.Attributes;
                    this.AttchmentType              = _Templated_p_ImagePropTemplated.AttchmentType;
                    this.CreationDate               = _Templated_p_ImagePropTemplated.CreationDate;
                    this.Width                      = _Templated_p_ImagePropTemplated.Width;
                    this.Height                     = _Templated_p_ImagePropTemplated.Height;
                    this.BitDepth                   = _Templated_p_ImagePropTemplated.BitDepth;
                    this.DateTaken                  = _Templated_p_ImagePropTemplated.DateTaken;
                    this.HorizontalResolution       = _Templated_p_ImagePropTemplated.HorizontalResolution;
                    this.VerticalResolution         = _Templated_p_ImagePropTemplated.VerticalResolution;
                    this.Resolution                 = _Templated_p_ImagePropTemplated.Resolution;
                    this.FileAttributes             = _Templated_p_ImagePropTemplated.FileAttributes;
                    this.Type                       = _Templated_p_ImagePropTemplated.Type;
                    this.IsArchive                  = _Templated_p_ImagePropTemplated.IsArchive;
                }
                else
                    throw new Exception("metaDataProperties type is not matching.");
            }
            catch (Exception EX)
            {
                throw EX;
            }
            return true;
        }
        #endregion Public Methods...
    }
}
