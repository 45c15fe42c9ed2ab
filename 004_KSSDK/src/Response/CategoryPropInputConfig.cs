/*
 * Groups the input rules for one category property under three optional parts: date, text format
 * and image. Each part binds to its own JSON object through JsonProperty. Counts and bounds are
 * held as strings, so callers convert them before comparing.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace KSSDK.Response
{
    /// <summary>
    ///属性录入方式
    /// </summary>
    public class CategoryPropInputConfig
    {
        /// <summary>
        /// Any of the three configs may be null when its JSON key is absent; check each one on its
        /// own.
        /// </summary>
        private DateInputConfig _dateInputConfig;

        private InputFormatConfig _inputFormatConfig;

        private ImageInputConfig _imageInputConfig;

        [JsonProperty("dateInputConfig")]
        public DateInputConfig dateInputConfig
        {
            get { return _dateInputConfig; }
            set { _dateInputConfig = value; }
        }

        [JsonProperty("inputFormatConfig")]
        public InputFormatConfig inputFormatConfig
        {
            get { return _inputFormatConfig; }
            set { _inputFormatConfig = value; }
        }

        [JsonProperty("imageInputConfig")]
        public ImageInputConfig imageInputConfig
        {
            get { return _imageInputConfig; }
            set { _imageInputConfig = value; }
        }
    }

    /// <summary>
    /// Date input settings: a type string plus a list of range strings, both taken as raw text.
    /// </summary>
    public class DateInputConfig
    {
        private string _type;

        /// <summary>
        /// The ranges are kept as unparsed strings; how they are read depends on type.
        /// </summary>
        private IList<string> _rangeList;

        [JsonProperty("type")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        [JsonProperty("rangeList")]
        public IList<string> rangeList
        {
            get { return _rangeList; }
            set { _rangeList = value; }
        }
    }

    /// <summary>
    /// Text format rules: a list of patterns, a limit switch, min/max bounds and a message, all
    /// held as strings.
    /// </summary>
    public class InputFormatConfig
    {
        private IList<string> _patternList;

        private string _useLimit;

        /// <summary>
        /// Bounds are strings, so compare them as numbers only after parsing; as text, "100" is
        /// less than "20".
        /// </summary>
        private string _max;

        private string _min;

        private string _message;

        [JsonProperty("patternList")]
        public IList<string> patternList
        {
            get { return _patternList; }
            set { _patternList = value; }
        }

        [JsonProperty("useLimit")]
        public string useLimit
        {
            get { return _useLimit; }
            set { _useLimit = value; }
        }

        [JsonProperty("max")]
        public string max
        {
            get { return _max; }
            set { _max = value; }
        }

        [JsonProperty("min")]
        public string min
        {
            get { return _min; }
            set { _min = value; }
        }

        [JsonProperty("message")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
    }


    /// <summary>
    /// Image upload limits for count and size, each held as a string.
    /// </summary>
    public class ImageInputConfig
    {
        /// <summary>
        /// Parse minCount and maxCount before checking an image count against them; a missing key
        /// leaves null, not 0.
        /// </summary>
        private string _minCount;

        private string _maxCount;

        private string _minWidth;

        private string _minHeight;

        [JsonProperty("minCount")]
        public string minCount
        {
            get { return _minCount; }
            set { _minCount = value; }
        }

        [JsonProperty("maxCount")]
        public string maxCount
        {
            get { return _maxCount; }
            set { _maxCount = value; }
        }

        [JsonProperty("minWidth")]
        public string minWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; }
        }

        [JsonProperty("minHeight")]
        public string minHeight
        {
            get { return _minHeight; }
            set { _minHeight = value; }
        }
    }
}
