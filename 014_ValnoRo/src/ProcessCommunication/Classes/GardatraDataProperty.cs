/*
 * A name and value pair; both are marked Required for data-annotation validation.
 */
using System.ComponentModel.DataAnnotations;

namespace ValnoRo.ProcessCommunication.Classes
{
    public class GardatraDataProperty
    {
        [Required]
        public string Name { get; set; }
        [Required]
        public object Value { get; set; }
    }
}
