/*
 * Serializable name and value pair of strings; the parameterless constructor lets serializers
 * create empty instances.
 */
namespace ValnoRo.Commands.InputMask.Classes
{
    [System.Serializable]
    public class GardatraCommandSetting
    {
        public GardatraCommandSetting(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public GardatraCommandSetting()
        {
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
