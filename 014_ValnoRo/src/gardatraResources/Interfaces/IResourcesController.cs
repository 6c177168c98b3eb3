/*
 * Declares lookups for resources by name, single images, image collections built from name lists,
 * and priority images.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ValnoRo.gardatraResources.Interfaces
{
    public interface IResourcesController
    {
        object GetResource(string resourceName);
        // Used if the resource is a picture
        Image GetImage(string imageName);
        List<object> GetImageCollection(List<string> imageNames);
        List<Image> GetPriorityImages();
    }
}
