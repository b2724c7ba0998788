/*
 * Lists the user profile's public properties for a debug screen by reflection. It splits them into
 * non-null values and null ones, which are shown as the text "Null".
 */
using System.Collections.Generic;
using System.Linq;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;

namespace EveryDollar.DebugMenu.ViewModels
{
    public class UserDataDebugViewModel
    {
        private readonly IEveryDollarUserProfileModel everyDollarUserProfileModel;

        public List<PropertyDisplayModel> Properties { get; } = new();
        public List<PropertyDisplayModel> NullProperties { get; } = new();

        public UserDataDebugViewModel(IEveryDollarUserProfileModel everyDollarUserProfileModel)
        {
            this.everyDollarUserProfileModel = everyDollarUserProfileModel;
            // Runs once at construction, and the lists are plain lists without change events, so
            // later profile changes are not shown.
            LoadProfileProperties();
        }

        private void LoadProfileProperties()
        {
            var profileObject = everyDollarUserProfileModel.Profile;

            // With no profile, both lists stay empty.
            if (profileObject == null)
            {
                return;
            }

            Properties.Clear();
            NullProperties.Clear();

            // Uses the profile's runtime type, so properties added by a subclass are listed too.
            // Each value becomes its ToString text.
            var allProperties = profileObject.GetType().GetProperties()
                .Select(properties => new PropertyDisplayModel
                {
                    // Grabbing the names of the properties through GetProperties() call 
                    PropertyName = properties.Name,

                    // Call GetValue with the instance (the EveryDollarProfile profileObject), then ToString
                    PropertyValue = properties.GetValue(profileObject)?.ToString()
                }).ToList();

            // Adding the non-null values to the UI
            Properties.AddRange(allProperties.Where(p => p.PropertyValue != null));

            // Adding the null values to the UI
            NullProperties.AddRange(allProperties.Where(p => p.PropertyValue == null).Select(p => new PropertyDisplayModel
            {
                PropertyName = p.PropertyName,
                PropertyValue = "Null"
            }));
        }
    }

    /// <summary>
    /// Plain name and text pair bound by the debug list; the value is held as text, not as the
    /// original object.
    /// </summary>
    public class PropertyDisplayModel
    {
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
    }
}
