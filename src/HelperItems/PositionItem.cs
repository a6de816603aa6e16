using System;

namespace DalreFen.DaneFaktury.HelperItems
{
    /// <summary>
    /// Position as a fraction of the page, not in pixels.
    /// </summary>
    public class PositionItem
    {
        /// <summary>
        /// Długosc w procentch
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// Długosc w procentch
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Długosc w procentch
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        /// Wysokosc w procentch
        /// </summary>
        public float Height { get; set; }

        /// <summary>
        /// Nr strony, na której znajduje sie dana wartość
        /// </summary>
        public int PageNr { get; set; }

        /// <summary>
        /// Stopnie rotacji elementu
        /// </summary>
        public int Rotate { get; set; }

        /// <summary>
        /// Inicjalizacja danych 
        /// </summary>
        /// <param name="page_w"></param>
        /// <param name="page_h"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="page_nr"></param>
        public void Init(float page_w, float page_h, float x, float y, float w, float h, int page_nr, int rotate)
        {
            PageNr = page_nr;

            // A page size of zero or less gives 0 instead of dividing by zero.
            X = page_w > 0 ? x / page_w : 0;
            Y = page_h > 0 ? y / page_h : 0;
            // Width and height are kept positive, so a box drawn right to left or upwards still
            // has a size: w -40 on a 400 page gives 0.1.
            Width = page_w > 0 ? Math.Abs(w / page_w) : 0;
            Height = page_h > 0 ? Math.Abs(h / page_h) : 0;
            Rotate = rotate;
        }
    }
}
