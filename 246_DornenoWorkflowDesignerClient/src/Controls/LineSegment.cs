using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Dorneno.Workflow.Designer.Client.Library;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows;
using Dorneno.Workflow.Designer.Client.PropertyGrid;
using System.Windows.Controls.Primitives;


namespace Dorneno.Workflow.Designer.Client.Controls
{
    /// <summary>
    /// Wat er met de outcome van een verbinding gebeurt
    /// </summary>
    public enum WFConnectionOutcomeAction
    {
        Deleted,
        Shown,
        Hidden
    }

    /// <summary>
    /// De richtingen waarin een verbindingslijn kan lopen
    /// </summary>
    public enum WFConnectionDirection
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        LeftTop,
        RightTop,
        RightBottom,
        LeftBottom
    }
    /// <summary>
    /// Gedefinieerde standaarfpunten van de links of WFTask
    /// </summary>
    public enum ConnectorPoint
    {
        Left,
        Top,
        Right,
        Bottom,
        Center,
        AnyRight,
        AnyLeft,
        AnyTop,
        AnyBottom
    }
    /// <summary>
    /// Defineert de lijnen tussen links en tasks
    /// </summary>
    public class LineSegment
    {
        /// <summary>
        /// De kleur van de lijnen
        /// </summary>
        public SolidColorBrush Stroke
        {
            get
            {
                if ((Source != null && Source.Highlighted) || (Target != null && Target.Highlighted))
                    return HighlightedStroke;
                else return NormalStroke;
            }
        }
        /// <summary>
        /// De kant waarlangs de lijnsegment loopt van Source tot Target
        /// </summary>
        public WFConnectionDirection Side { get; set; }
        /// <summary>
        /// De kleur van de Normale connectie lijnen
        /// </summary>
        public static SolidColorBrush NormalStroke = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// De kleur van de highlighted connectie lijnen
        /// </summary>
        public static SolidColorBrush HighlightedStroke = new SolidColorBrush() { Color = Color.FromArgb(255, 9, 165, 195) };
        /// <summary>
        /// De pijl halverwege het laatste stuk van een lijnsegment
        /// </summary>
        /// <remarks>
        /// Bestaat altijd uit twee lijnen, de bovenste en de onderste
        /// </remarks>
        public Arrow LineArrow
        {
            get
            {
                if (m_Arrow == null)
                    m_Arrow = new Arrow(Stroke);
                return m_Arrow;
            }
        }
        private Arrow m_Arrow = null;
        /// <summary>
        /// De korte lijn die bij een beslissingspunt over de lijnsegment getekend wordt
        /// </summary>
        public Line DecisionLine { get; set; }
        /// <summary>
        /// Link waarvan de lijn uit de lijnsegment komt
        /// </summary>
        public WFLink Source { get; set; }
        /// <summary>
        /// Link waar de lijnsegment in uitkomt
        /// </summary>
        public WFLink Target { get; set; }
        /// <summary>
        /// Geeft aan of de lijnsegment eindigt bij een beslissingspunt (met een outcome)
        /// </summary>
        public bool IsDecision { get; set; }

        public LineSegment()
        {
        }
        /// <summary>
        /// Stelt de punten in waartussen de lijn wordt gemaakt
        /// </summary>
        /// <param name="X1">X Coordinaat van Punt 1</param>
        /// <param name="Y1">Y Coordinaat van Punt 1</param>
        /// <param name="X2">X Coordinaat van Punt 2</param>
        /// <param name="Y2">Y Coordinaat van Punt 2</param>
        /// <param name="Stroke">De kleur van de lijn</param>
        /// <returns>Een lijn die de Source en Target waardes heeft maar nog niet aan de Canvas is toegevoegd (deze is bedoeld om aan WFLinkConnection toegewezen te worden</returns>
        private Line SetLinePoints(double X1, double Y1, double X2, double Y2, SolidColorBrush Stroke)
        {
            return WFLinkConnectionHelper.SetLinePoints(X1, Y1, X2, Y2, Stroke);
        }
        /// <summary>
        /// Maakt de lijnsegment aan tussen twee endpoints:
        /// </summary>
        /// <returns>Een lijnsegment tussen twee links die de Source en Target links hebben maar nog niet aan de Canvas is toegevoegd</returns>
        public List<Line> GetLines()
        {
            List<Line> LineCollection = new List<Line>();
            try
            {
            if (Source != null && Target != null)
            {
                Point pTarget, pSource;
                // pSource and pTarget start at (0,0), so a Side of None, or any value without a
                // case, still reaches the arrow and the decision line with both points at the
                // origin.
                pSource = pTarget = new Point();

                #region "Bepaal Points"

                switch (this.Side)
                {

                    case WFConnectionDirection.Left: //Links
                        pSource = Source[ConnectorPoint.Left];
                        // The target indexer takes the source point as well as the side, so the
                        // end point on the target's right edge is chosen against where the line
                        // starts.
                        pTarget = Target[ConnectorPoint.AnyRight, pSource];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        
                        break;

                    case WFConnectionDirection.Top: //Boven
                        pSource = Source[ConnectorPoint.Top];
                        pTarget = Target[ConnectorPoint.AnyBottom, pSource];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;

                    case WFConnectionDirection.Right: //Rechts

                        pSource = Source[ConnectorPoint.Right];
                        pTarget = Target[ConnectorPoint.AnyLeft, pSource];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;

                    case WFConnectionDirection.Bottom: //Onder

                        pSource = Source[ConnectorPoint.Bottom];
                        pTarget = Target[ConnectorPoint.AnyTop, pSource]; 
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;
                    //Punten waar de lijnsegment tussen de X waardes of Y waardes beidereind punten geschakeld moet worden
                    case WFConnectionDirection.LeftTop: // X Verschuiving Links
                        
                        //Bepaal het X punt van de Bottom/Top
                        pSource = Source[ConnectorPoint.Left];
                        // The bend sits where the target's centre column meets the source row, so
                        // the first leg is horizontal and the second vertical.
                        pTarget = new Point(Target[ConnectorPoint.Top].X, Source[ConnectorPoint.Left].Y);
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        //Bepaal het onder punt van het start punt, en deel tot het einde
                        pSource = new Point(Target[ConnectorPoint.Top].X, Source[ConnectorPoint.Left].Y);
                        // In LeftTop the second leg ends on the target's Bottom, while the bend is
                        // placed by the target's Top X; in LeftBottom these swap. Both rely on Top
                        // and Bottom sharing one X.
                        pTarget = Target[ConnectorPoint.Bottom];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;
                    case WFConnectionDirection.LeftBottom:
                        pSource = Source[ConnectorPoint.Left];
                        pTarget = new Point(Target[ConnectorPoint.Bottom].X, Source[ConnectorPoint.Left].Y);
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        pSource = new Point(Target[ConnectorPoint.Bottom].X, Source[ConnectorPoint.Left].Y);
                        pTarget = Target[ConnectorPoint.Top];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;
                    case WFConnectionDirection.RightTop: // X verschuiving Rechts
                        pSource = Source[ConnectorPoint.Right];
                        pTarget = new Point(Target[ConnectorPoint.Bottom].X, Source[ConnectorPoint.Right].Y);
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        pSource = new Point(Target[ConnectorPoint.Bottom].X, Source[ConnectorPoint.Right].Y);
                        // In RightTop the second leg ends at the target point whose X placed the
                        // bend, so it runs straight up or down.
                        pTarget = Target[ConnectorPoint.Bottom];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;
                    case WFConnectionDirection.RightBottom:
                        pSource = Source[ConnectorPoint.Right];
                        pTarget = new Point(Target[ConnectorPoint.Top].X, Source[ConnectorPoint.Right].Y);
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        pSource = new Point(Target[ConnectorPoint.Top].X, Source[ConnectorPoint.Right].Y);
                        pTarget = Target[ConnectorPoint.Top];
                        LineCollection.Add(SetLinePoints(pSource.X, pSource.Y, pTarget.X, pTarget.Y, this.Stroke));
                        break;
                }
                // Stroke has already chosen the highlight colour for the lines. This is needed
                // because the arrow is created once and keeps the brush it got, so a later
                // highlight must be pushed into it. When the highlight goes away it is set back
                // to NormalStroke.
                if (Source.Highlighted || Target.Highlighted)
                    LineArrow.Stroke = LineSegment.HighlightedStroke;
                else
                    LineArrow.Stroke = LineSegment.NormalStroke;
                // pSource and pTarget now hold the last leg only, so on a bent connection the
                // arrow and the decision tick sit halfway along the second leg, not the whole
                // path.
                LineArrow.Initialize(Side, pSource, pTarget);
                LineCollection.Add(LineArrow.FirstHand);
                LineCollection.Add(LineArrow.SecondHand);
                #endregion


                // The decision line is kept in DecisionLine rather than added to LineCollection,
                // so the caller has to add it to the canvas itself.
                GetDecisionLine(pSource, pTarget);
            }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
            return LineCollection;
        }
        /// <summary>
        /// Als de Source.IsDecision = true dan moet er een lijn getekend worden van de lijn
        /// </summary>
        /// <remarks>
        /// Loopt van 50% pSource tot pTarget met een lengte van 15 pixels
        /// </remarks>
        /// <param name="pSource">Startpunt van LineSegment</param>
        /// <param name="pTarget">Eindpunt van LineSegment</param>
        private void GetDecisionLine(Point pSource, Point pTarget)
        {
            try
            {
                //Als de source een decision is, dan wordt er halverwege een korte lijn getekend
                if (Source.IsDecision)
                {
                    // This flag is set to true here and never cleared, so it stays true even if
                    // Source stops being a decision.
                    this.IsDecision = true;
                    Point dStartPoint, dEndPoint;
                    dStartPoint = new Point();
                    dEndPoint = new Point();
                    // The tick is 15 pixels long. It points up on horizontal runs and to the right
                    // on vertical ones.
                    int iHandHeight = 15;//Lengte van de decision lijn
                    switch (Side)
                    {
                        case WFConnectionDirection.Left:
                            
                            // The midpoint is measured from the source toward the target using the
                            // absolute distance. For example, with source X 200 and target X 100,
                            // the tick stands at X 150, 50 pixels from each end.
                            dStartPoint.X = pSource.X - Math.Abs(pSource.X - pTarget.X) / 2;
                            dStartPoint.Y = pSource.Y;

                            dEndPoint.X = dStartPoint.X;
                            dEndPoint.Y = dStartPoint.Y - iHandHeight;

                            break;
                        case WFConnectionDirection.Top:
                            
                            dStartPoint.X = pSource.X;
                            dStartPoint.Y = pSource.Y - Math.Abs(pSource.Y - pTarget.Y) / 2;

                            dEndPoint.X = dStartPoint.X + iHandHeight;
                            dEndPoint.Y = dStartPoint.Y;
                            break;
                        case WFConnectionDirection.Right:
                            
                            dStartPoint.X = pSource.X + Math.Abs(pSource.X - pTarget.X) / 2;
                            dStartPoint.Y = pSource.Y;

                            dEndPoint.X = dStartPoint.X;
                            dEndPoint.Y = dStartPoint.Y - iHandHeight;
                            break;
                        case WFConnectionDirection.Bottom:

                            dStartPoint.X = pSource.X;
                            dStartPoint.Y = pSource.Y + Math.Abs(pSource.Y - pTarget.Y) / 2;

                            dEndPoint.X = dStartPoint.X + iHandHeight;
                            dEndPoint.Y = dStartPoint.Y;
                            break;
                        // The bent directions use only the Y midpoint because the last leg is
                        // vertical and pSource already sits on the bend column.
                        case WFConnectionDirection.LeftTop:
                            dStartPoint.X = pSource.X;
                            dStartPoint.Y = pSource.Y - Math.Abs(pSource.Y - pTarget.Y) / 2;

                            dEndPoint.X = dStartPoint.X + iHandHeight;
                            dEndPoint.Y = dStartPoint.Y;
                            break;
                        case WFConnectionDirection.LeftBottom:
                            dStartPoint.X = pSource.X;
                            dStartPoint.Y = pSource.Y + Math.Abs(pSource.Y - pTarget.Y) / 2;

                            dEndPoint.X = dStartPoint.X + iHandHeight;
                            dEndPoint.Y = dStartPoint.Y;
                            break;
                        case WFConnectionDirection.RightTop:
                            dStartPoint.X = pSource.X;
                            dStartPoint.Y = pSource.Y - Math.Abs(pSource.Y - pTarget.Y) / 2;

                            dEndPoint.X = dStartPoint.X + iHandHeight;
                            dEndPoint.Y = dStartPoint.Y;
                            break;
                        case WFConnectionDirection.RightBottom:
                            dStartPoint.X = pSource.X;
                            dStartPoint.Y = pSource.Y + Math.Abs(pSource.Y - pTarget.Y) / 2;

                            dEndPoint.X = dStartPoint.X + iHandHeight;
                            dEndPoint.Y = dStartPoint.Y;
                            break;
                    }

                    // With a Side of None, or any value without a case, both points stay (0,0), so
                    // the line has zero length and sits at the origin.
                    this.DecisionLine = SetLinePoints(dStartPoint.X, dStartPoint.Y, dEndPoint.X, dEndPoint.Y, this.Stroke);
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }
    }
}
