/*
 * Holds image metadata (pixel size, bit depth, capture time and three resolution values) on top of
 * the inherited file metadata, and lets one instance overwrite its state from another. Every
 * property is a plain field accessor with no validation or derivation, so Resolution is stored on
 * its own rather than computed from the horizontal and vertical values. Clone is the only method,
 * and it copies both the inherited and the image fields from a source of the same type into this
 * instance.
 */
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
        /// <summary>
        /// Dimensions and bit depth stay 0 until assigned, and nothing here rejects negative
        /// values.
        /// </summary>
        private int _width;
        private int _height;
        private int _bitDepth;
        /// <summary>
        /// Stays DateTime.MinValue if never assigned, and Clone copies that default like any other
        /// value.
        /// </summary>
        private DateTime _dateTaken;
        private float _horizontalResolution;
        private float _verticalResolution;
        /// <summary>
        /// Set independently of the two resolutions above, and nothing here keeps the three values
        /// consistent.
        /// </summary>
        private float _resolution;

        #region Constructor
        /// <summary>
        /// Leaves every image field at its type's default, so callers fill values through the
        /// properties or through Clone.
        /// </summary>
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
                return _width;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _width = value;
            }
        }

        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _height;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _height = value;
            }
        }

        public int BitDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bitDepth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _bitDepth = value;
            }
        }

        public DateTime DateTaken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dateTaken;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dateTaken = value;
            }
        }

        public float HorizontalResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _horizontalResolution;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _horizontalResolution = value;
            }
        }

        public float VerticalResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _verticalResolution;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _verticalResolution = value;
            }
        }

        public float Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _resolution;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _resolution = value;
            }
        }
        #endregion Properties

        #region Public Methods...

        /// <summary>
        /// Copies state from the argument into this instance rather than creating a new object. It
        /// returns true only after every assignment succeeds. A null argument, or an argument of
        /// any other type, fails the type check and ends in a thrown exception, so false is never
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Clone(object p_MetaDataProperties)
        {
            try
            {
                if (p_MetaDataProperties is ImageProperties)
                {
                    ImageProperties l_ImageProperties = p_MetaDataProperties as ImageProperties;

                    this.Extension                  = l_ImageProperties.Extension;
                    this.FileName                   = l_ImageProperties.FileName;
                    this.IsHidden                   = l_ImageProperties.IsHidden;
                    this.IsReadOnly                 = l_ImageProperties.IsReadOnly;
                    this.LastAccessTimeDate         = l_ImageProperties.LastAccessTimeDate;
                    this.LastModifiedDate           = l_ImageProperties.LastModifiedDate;
                    // A new dictionary with the source's entries is built, so later additions or
                    // removals on either instance do not reach the other. If the source dictionary
                    // is null, the Dictionary constructor throws ArgumentNullException, and the
                    // fields assigned above stay overwritten.
                    this.m_ExtraProperty            = new Dictionary<string, string>(l_ImageProperties.m_ExtraProperty);
                    this.Size                       = l_ImageProperties.Size;
                    this.Attributes                 = l_ImageProperties.Attributes;
                    this.AttchmentType              = l_ImageProperties.AttchmentType;
                    this.CreationDate               = l_ImageProperties.CreationDate;
                    this.Width                      = l_ImageProperties.Width;
                    this.Height                     = l_ImageProperties.Height;
                    this.BitDepth                   = l_ImageProperties.BitDepth;
                    this.DateTaken                  = l_ImageProperties.DateTaken;
                    this.HorizontalResolution       = l_ImageProperties.HorizontalResolution;
                    this.VerticalResolution         = l_ImageProperties.VerticalResolution;
                    this.Resolution                 = l_ImageProperties.Resolution;
                    this.FileAttributes             = l_ImageProperties.FileAttributes;
                    this.Type                       = l_ImageProperties.Type;
                    this.IsArchive                  = l_ImageProperties.IsArchive;
                }
                else
                    throw new Exception("metaDataProperties type is not matching.");
            }
            catch (Exception EX)
            {
                // Any failure, including the type mismatch from the else branch, reaches the
                // caller as the same exception object.
                throw EX;
            }
            return true;
        }
        #endregion Public Methods...
    }
}
