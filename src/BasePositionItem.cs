/*
 * Stores where a value sits on a document page (rectangle, page number, rotation) as XML
 * attributes on the owning element. Every class that derives from BasePositionItem carries this
 * data next to its own content. SetPosition copies a PositionItem in and GetPositionItem builds
 * one out, so code can move positions between these two shapes through the IPositionItem
 * interface.
 */
using DalreFen.DaneFaktury.HelperItems;

using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public interface IPositionItem
    {
        PositionItem GetPositionItem();
    }

    public class BasePositionItem : IPositionItem
    {
        /// <summary>
        /// The short names x, y, w, h, page and rotate are the attribute names written to and read
        /// from XML, so renaming them changes the stored format.
        /// </summary>
        [XmlAttribute("x")]
        public float X { get; set; }

        [XmlAttribute("y")]
        public float Y { get; set; }

        [XmlAttribute("w")]
        public float Width { get; set; }

        [XmlAttribute("h")]
        public float Height { get; set; }

        [XmlAttribute("page")]
        public int PageNr { get; set; }

        [XmlAttribute("rotate")]
        public int Rotate { get; set; }

        /// <summary>
        /// Setter pozycji elementu
        /// </summary>
        /// <param name="positionItem"></param>
        public void SetPosition(PositionItem positionItem)
        {
            // A null argument leaves all six stored values as they were instead of zeroing them.
            if (positionItem == null)
            {
                return;
            }
            this.X = positionItem.X;
            this.Y = positionItem.Y;
            this.Width = positionItem.Width;
            this.Height = positionItem.Height;
            this.PageNr = positionItem.PageNr;
            this.Rotate = positionItem.Rotate;
        }

        /// <summary>
        /// Getter pozycji elementu
        /// </summary>
        /// <returns></returns>
        public PositionItem GetPositionItem()
        {
            // A new object is built on every call, so changes made to the returned PositionItem do
            // not affect this item until passed back through SetPosition.
            return new PositionItem()
            {
                Height = this.Height,
                Width = this.Width,
                X = this.X,
                Y = this.Y,
                PageNr = this.PageNr,
                Rotate = this.Rotate
            };
        }
    }
}
