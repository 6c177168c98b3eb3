using ValnoRo.Utilities;
using System;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Class KeywordsUserSettings.
    /// </summary>
    [Serializable()]
    public class KeywordsUserSettings : Serializer<KeywordsUserSettings>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordsUserSettings"/> class.
        /// </summary>
        public KeywordsUserSettings()
        {
            // Only the parameterless constructor applies the default of 5; IsActive defaults to
            // false. The other constructor takes the count as given without checking it.
            NumberOfFrequentlyUsedKeywords = 5;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordsUserSettings"/> class.
        /// </summary>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        /// <param name="numberOfFrequentlyKeywords">The number of frequently keywords.</param>
        public KeywordsUserSettings(bool isActive, int numberOfFrequentlyKeywords)
        {
            IsActive = isActive;
            NumberOfFrequentlyUsedKeywords = numberOfFrequentlyKeywords;
        }


        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the number of frequently used keywords.
        /// </summary>
        /// <value>The number of frequently used keywords.</value>
        public int NumberOfFrequentlyUsedKeywords { get; set; }
    }
}
