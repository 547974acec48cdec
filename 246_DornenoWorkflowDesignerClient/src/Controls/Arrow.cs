/*
 * Builds the two short strokes of an arrowhead and places it halfway along a connection segment.
 * Initialize takes the segment's direction and its two end points, finds the midpoint along the
 * axis that direction runs on, and draws both hands from that tip with
 * WFLinkConnectionHelper.SetLinePoints. Each hand gets the brush held in Stroke, so Stroke must be
 * set before Initialize. FirstHand and SecondHand are then read by the caller and added to the
 * drawing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Dorneno.Workflow.Designer.Client.Controls
{
    /// <summary>
    /// Een pijlpuntje op een lijn, bestaat altijd uit twee lijnen FirstHand en SecondHand
    /// </summary>
    public class Arrow
    {
        /// <summary>
        /// De eerste helft van de pijl
        /// </summary>
        public Line FirstHand
        {
            get
            {
                // Reading a hand before Initialize has assigned one, or after null was assigned,
                // creates a line through NewLine and keeps it for later reads.
                if (m_FirstHand == null)
                    m_FirstHand = WFLinkConnectionHelper.NewLine();
                return m_FirstHand;
            }
            set
            {
                m_FirstHand = value;
            }
        }
        private Line m_FirstHand =  null;
        /// <summary>
        /// De tweede helft van de pijl
        /// </summary>
        public Line SecondHand
        {
            get
            {
                if (m_SecondHand == null)
                    m_SecondHand = WFLinkConnectionHelper.NewLine();
                return m_SecondHand;
            }
            set
            {
                m_SecondHand = value;
            }
        }
        private Line m_SecondHand = null;
        /// <summary>
        /// De kleur van de lijn
        /// </summary>
        public SolidColorBrush Stroke { get; set; }
        /// <summary>
        /// Maakt een nieuwe Arrow aan
        /// </summary>
        /// <param name="stroke">Indien de lijn van standaard kleur afwijkt, geef hier de kleur via de SolidColorBrush mee</param>
        public Arrow(SolidColorBrush stroke)
        {
            // The brush is only copied onto lines when Initialize builds them, so a later change
            // to Stroke has no effect until Initialize runs again.
            this.Stroke = stroke;
        }
        /// <summary>
        /// Inisitalizeert een pijlpunt halverwege een linesegment
        /// </summary>
        /// <param name="pSource">Laatste punt in de lijnsegment</param>
        /// <param name="pTarget">Het punt waar de nieuwe lijnsegment gaat komen</param>
        /// <param name="Side">De laatste zijde van lijnsegment</param>
        public void Initialize(WFConnectionDirection Side, Point pSource, Point pTarget)
        {
            try
            {
                Point p1, p2;
                p1 = new Point();
                p2 = new Point();

                // Side decides which axis the tip moves along and which way the arms open. None
                // matches no case, so both hands keep whatever lines they already had.
                switch(Side)
                {
                    case WFConnectionDirection.Left:
                        // Math.Abs puts the tip half the horizontal distance to the left of
                        // pSource, whichever side pTarget is on. For example, pSource.X = 100 and
                        // pTarget.X = 40 give 100 - 30 = 70.
                        p1.X = pSource.X - Math.Abs(pSource.X - pTarget.X) / 2;
                        p1.Y = pSource.Y;

                        // Both arms end 5 pixels right of the tip, one 5 below and one 5 above, so
                        // the point faces left. With the tip at (70, 50), the arms end at (75, 55)
                        // and (75, 45).
                        p2.X = p1.X + 5;
                        p2.Y = p1.Y + 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);
                        
                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X + 5, p1.Y - 5, this.Stroke);
                        
                        break;
                    case WFConnectionDirection.Top:
                       
                            p1.X = pSource.X;
                            // The tip moves up half the vertical distance. Both arms end 5 pixels
                            // below it, at x + 5 and x - 5, so the point faces up.
                            p1.Y = pSource.Y - Math.Abs(pSource.Y - pTarget.Y) / 2;

                            p2.X = p1.X + 5;
                            p2.Y = p1.Y + 5;

                            this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                            this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y + 5, this.Stroke);
                            break;
                    case WFConnectionDirection.Right:
                        // This is the mirror of Left: the tip lies to the right of pSource and
                        // both arms end 5 pixels to its left, so the point faces right.
                        p1.X = pSource.X + Math.Abs(pSource.X - pTarget.X) / 2;
                        p1.Y = pSource.Y;

                        p2.X = p1.X - 5;
                        p2.Y = p1.Y + 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y - 5, this.Stroke);
                        break;
                    case WFConnectionDirection.Bottom:
                        p1.X = pSource.X;
                        // The tip moves down half the vertical distance. Both arms end 5 pixels
                        // above it, so the point faces down.
                        p1.Y = pSource.Y + Math.Abs(pSource.Y - pTarget.Y) / 2;

                        p2.X = p1.X + 5;
                        p2.Y = p1.Y - 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y - 5, this.Stroke);
                        break;
                    //Punten waar de lijnsegment tussen de X waardes of Y waardes beidereind punten geschakeld moet worden
                    case WFConnectionDirection.LeftTop:
                        // In the combined directions the tip keeps pSource.X and moves only
                        // vertically, so the arrow sits on the vertical leg. LeftTop and RightTop
                        // draw the same shape as Top, and LeftBottom and RightBottom draw the same
                        // shape as Bottom.
                        p1.X = pSource.X;
                        p1.Y = pSource.Y - Math.Abs(pSource.Y - pTarget.Y) / 2;

                        p2.X = p1.X + 5;
                        p2.Y = p1.Y + 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y + 5, this.Stroke);
                        break;
                    case WFConnectionDirection.LeftBottom:
                        p1.X = pSource.X;
                        p1.Y = pSource.Y + Math.Abs(pSource.Y - pTarget.Y) / 2;

                        p2.X = p1.X + 5;
                        p2.Y = p1.Y - 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y - 5, this.Stroke);
                        break;
                    case WFConnectionDirection.RightTop:
                        p1.X = pSource.X;
                        p1.Y = pSource.Y - Math.Abs(pSource.Y - pTarget.Y) / 2;

                        p2.X = p1.X + 5;
                        p2.Y = p1.Y + 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y + 5, this.Stroke);
                        break;
                    case WFConnectionDirection.RightBottom:
                        p1.X = pSource.X;
                        p1.Y = pSource.Y + Math.Abs(pSource.Y - pTarget.Y) / 2;

                        p2.X = p1.X + 5;
                        p2.Y = p1.Y - 5;

                        this.FirstHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p2.X, p2.Y, this.Stroke);

                        this.SecondHand = WFLinkConnectionHelper.SetLinePoints(p1.X, p1.Y, p1.X - 5, p1.Y - 5, this.Stroke);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is sent to the server log and not rethrown. A hand that was
                // assigned before the failure keeps its new line.
                Common.SendLogToServer(ex);
            }
        }
    }
}
