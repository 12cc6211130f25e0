/*
 * Builds System.Drawing.Region outlines for a window made of a central frame with panes on the
 * left, right and bottom, each either extended or closed, in eight combinations. Each public
 * property creates a GraphicsPath, fills it with one CreatePath method, wraps it in a new Region
 * and disposes the path, so every read returns a new Region. Each CreatePath method traces the
 * outline clockwise as one figure, chaining straight AddLine segments and AddCurve splines built
 * from small point tables. Shared curve helpers keep the frame corners at the same pixels in all
 * eight shapes.
 */
namespace NetTv
{
    class RegionGenerator
    {

        public RegionGenerator()
        {
        }

        /// <summary>
        /// Outline with every pane extended: the figure reaches x 4 on the left, x 677 on the right
        /// and y 547 at the bottom. The path is disposed when the getter returns, and the caller
        /// gets a new Region on each read.
        /// </summary>
        public System.Drawing.Region RegionAll
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathAll(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Outline with every pane closed: the figure stays within x 129 to 544 and y 2 to 403.
        /// </summary>
        public System.Drawing.Region RegionNone
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathNone(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Only the left pane extended, out to x 4; the right side stops at x 544 and the bottom at
        /// y 403.
        /// </summary>
        public System.Drawing.Region RegionLeft
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathLeft(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Only the bottom pane extended, down to y 547; the sides stay at x 129 and x 544.
        /// </summary>
        public System.Drawing.Region RegionBottom
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathBottom(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Only the right pane extended, out to x 677; left at x 129, bottom at y 403.
        /// </summary>
        public System.Drawing.Region RegionRight
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathRight(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Left pane out to x 4 and bottom pane down to y 547, right side closed at x 544.
        /// </summary>
        public System.Drawing.Region RegionLeftBottom
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathLeftBottom(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Bottom pane down to y 547 and right pane out to x 677, left side closed at x 129.
        /// </summary>
        public System.Drawing.Region RegionBottomRight
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathBottomRight(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Left pane out to x 4 and right pane out to x 677, bottom closed at y 403.
        /// </summary>
        public System.Drawing.Region RegionLeftRight
        {
            get
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    CreatePathLeftRight(path);
                    return new System.Drawing.Region(path);
                }
            }
        }

        /// <summary>
        /// Starts at (4, 32), crosses the left pane top to (80, 21) and rises onto the frame top at
        /// y 2. It then runs down the frame's right edge into the right pane bulge out to x 677,
        /// returns to x 516 and goes down the bottom pane to y 547. From there it climbs x 154 and
        /// sweeps along the left pane's lower curve. The last line ends at (4, 33), one pixel below
        /// the start, and filling treats the open figure as closed back to (4, 32).
        /// </summary>
        private void CreatePathAll(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            this.AddLeftPaneLeftTopCurve(Path);
            // Begins at (18, 21), the last point of the preceding curve, so the top edge runs
            // without a gap.
            Path.AddLine(18, 21, 80, 21);
            this.AddLeftPaneRightTopCurve(Path);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            // Leaves the frame at y 32, where AddRightPaneTopCurve begins; the closed variants
            // instead run on to y 58.
            Path.AddLine(526, 9, 526, 32);
            this.AddRightPaneTopCurve(Path);
            Path.AddLine(677, 73, 677, 281);
            this.AddRightPaneBottomCurve(Path);
            // The right pane curve ends at (527, 357) and this curve starts at (526, 381).
            // Segments in one figure are joined by a straight line, so the outline drops from 357
            // to 381 there.
            this.AddFrameRightBottomCurve(Path);
            Path.AddLine(516, 389, 516, 539);
            this.AddBottomPaneRightCurve(Path);
            Path.AddLine(509, 547, 159, 547);
            this.AddBottomPaneLeftCurve(Path);
            // Climbs the bottom pane's left side from y 541 to 389, where AddFrameLeftBottomCurve
            // starts.
            Path.AddLine(154, 541, 154, 389);
            this.AddFrameLeftBottomCurve(Path);
            // The previous curve ends at (142, 381), so a one-pixel join leads into this line,
            // which stops where AddLeftPaneBottomCurve begins at y 249.
            Path.AddLine(142, 380, 142, 249);
            this.AddLeftPaneBottomCurve(Path);
            // AddLeftPaneBottomCurve ends at (4, 173). The join down to (4, 175) is two pixels,
            // and this line then climbs to y 33.
            Path.AddLine(4, 175, 4, 33);
        }

        /// <summary>
        /// Starts at (141, 22) on the closed left side and ends with AddClosedLeftPaneTopCurve,
        /// whose last point is (141, 22) again, so the figure returns exactly to its start. Every
        /// pane edge uses the closed curves and lines.
        /// </summary>
        private void CreatePathNone(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            Path.AddLine(141, 22, 141, 8);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            // Runs down to y 58, where the closed right pane curve starts its short bulge out to x
            // 544.
            Path.AddLine(526, 9, 526, 58);
            this.AddClosedRightPaneTopCurve(Path);
            Path.AddLine(544, 76, 544, 282);
            this.AddClosedRightPaneBottomCurve(Path);
            // Returns from the closed right pane at (526, 302) and continues down to the frame
            // corner at y 381.
            Path.AddLine(526, 302, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            // AddFrameRightBottomCurve ends at (516, 389) and this curve starts there too, so the
            // two curves chain directly with no line between them.
            this.AddClosedBottomPaneRightCurve(Path);
            Path.AddLine(511, 403, 159, 403);
            this.AddClosedBottomPaneLeftCurve(Path);
            // AddClosedBottomPaneLeftCurve ends at (153, 389) and this curve starts at (154, 389),
            // so a one-pixel horizontal join links them.
            this.AddFrameLeftBottomCurve(Path);
            // The frame corner ends at (142, 381), so the figure joins diagonally to (141, 380)
            // before climbing to y 194.
            Path.AddLine(141, 380, 141, 194);
            this.AddClosedLeftPaneBottomCurve(Path);
            // Climbs the closed left pane from (129, 175) to y 32, where the last curve turns back
            // to the start.
            Path.AddLine(129, 175, 129, 32);
            this.AddClosedLeftPaneTopCurve(Path);
        }

        /// <summary>
        /// Uses CreatePathAll's open left pane and top, then CreatePathNone's closed right and
        /// bottom edges. It returns up the left side along x 142 into AddLeftPaneBottomCurve, as
        /// CreatePathAll does, and closes at (4, 33) toward the start at (4, 32).
        /// </summary>
        private void CreatePathLeft(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            this.AddLeftPaneLeftTopCurve(Path);
            Path.AddLine(18, 21, 80, 21);
            this.AddLeftPaneRightTopCurve(Path);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            Path.AddLine(526, 9, 526, 58);
            this.AddClosedRightPaneTopCurve(Path);
            Path.AddLine(544, 76, 544, 282);
            this.AddClosedRightPaneBottomCurve(Path);
            Path.AddLine(526, 302, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            this.AddClosedBottomPaneRightCurve(Path);
            Path.AddLine(511, 403, 159, 403);
            this.AddClosedBottomPaneLeftCurve(Path);
            this.AddFrameLeftBottomCurve(Path);
            // Uses x 142 rather than CreatePathNone's 141 because it has to meet
            // AddLeftPaneBottomCurve at (142, 249).
            Path.AddLine(142, 380, 142, 249);
            this.AddLeftPaneBottomCurve(Path);
            Path.AddLine(4, 175, 4, 33);
        }

        /// <summary>
        /// Same as CreatePathNone, except the closed bottom curves and the line at y 403 are
        /// replaced by the open bottom pane between x 516 and 154, reaching y 547.
        /// </summary>
        private void CreatePathBottom(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            Path.AddLine(141, 22, 141, 8);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            Path.AddLine(526, 9, 526, 58);
            this.AddClosedRightPaneTopCurve(Path);
            Path.AddLine(544, 76, 544, 282);
            this.AddClosedRightPaneBottomCurve(Path);
            Path.AddLine(526, 302, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            // Starts at (516, 389), the end of AddFrameRightBottomCurve, and runs straight down
            // the bottom pane's right side.
            Path.AddLine(516, 389, 516, 539);
            this.AddBottomPaneRightCurve(Path);
            Path.AddLine(509, 547, 159, 547);
            this.AddBottomPaneLeftCurve(Path);
            Path.AddLine(154, 541, 154, 389);
            this.AddFrameLeftBottomCurve(Path);
            // The frame corner ends at (142, 381), so this line starts one pixel left and up at
            // (141, 380), matching the closed left side.
            Path.AddLine(141, 380, 141, 194);
            this.AddClosedLeftPaneBottomCurve(Path);
            Path.AddLine(129, 175, 129, 32);
            this.AddClosedLeftPaneTopCurve(Path);
        }

        /// <summary>
        /// Same as CreatePathNone, except the right side leaves the frame at y 32 for the open
        /// right pane out to x 677. The left and bottom use the closed curves, so the figure ends
        /// back at (141, 22).
        /// </summary>
        private void CreatePathRight(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            Path.AddLine(141, 22, 141, 8);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            Path.AddLine(526, 9, 526, 32);
            this.AddRightPaneTopCurve(Path);
            Path.AddLine(677, 73, 677, 281);
            this.AddRightPaneBottomCurve(Path);
            // The right pane curve ends at (527, 357) and this line starts at (526, 350). The
            // connecting segment therefore rises seven pixels, and the line then runs down to y
            // 381 along nearly the same x.
            Path.AddLine(526, 350, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            this.AddClosedBottomPaneRightCurve(Path);
            Path.AddLine(511, 403, 159, 403);
            this.AddClosedBottomPaneLeftCurve(Path);
            this.AddFrameLeftBottomCurve(Path);
            Path.AddLine(141, 380, 141, 194);
            this.AddClosedLeftPaneBottomCurve(Path);
            Path.AddLine(129, 175, 129, 32);
            this.AddClosedLeftPaneTopCurve(Path);
        }

        /// <summary>
        /// Combines CreatePathAll's open left and bottom panes with CreatePathNone's closed right
        /// pane at x 544; start and end points match CreatePathAll.
        /// </summary>
        private void CreatePathLeftBottom(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            this.AddLeftPaneLeftTopCurve(Path);
            Path.AddLine(18, 21, 80, 21);
            this.AddLeftPaneRightTopCurve(Path);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            Path.AddLine(526, 9, 526, 58);
            this.AddClosedRightPaneTopCurve(Path);
            Path.AddLine(544, 76, 544, 282);
            this.AddClosedRightPaneBottomCurve(Path);
            Path.AddLine(526, 302, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            Path.AddLine(516, 389, 516, 539);
            this.AddBottomPaneRightCurve(Path);
            Path.AddLine(509, 547, 159, 547);
            this.AddBottomPaneLeftCurve(Path);
            Path.AddLine(154, 541, 154, 389);
            this.AddFrameLeftBottomCurve(Path);
            Path.AddLine(142, 380, 142, 249);
            this.AddLeftPaneBottomCurve(Path);
            Path.AddLine(4, 175, 4, 33);
        }

        /// <summary>
        /// Combines the closed left pane, so the figure starts and ends at (141, 22), with the open
        /// right pane out to x 677 and the open bottom pane down to y 547.
        /// </summary>
        private void CreatePathBottomRight(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            Path.AddLine(141, 22, 141, 8);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            Path.AddLine(526, 9, 526, 32);
            this.AddRightPaneTopCurve(Path);
            Path.AddLine(677, 73, 677, 281);
            this.AddRightPaneBottomCurve(Path);
            // As in CreatePathRight, the right pane curve ends at (527, 357), so the join rises to
            // (526, 350) before the line runs down to y 381.
            Path.AddLine(526, 350, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            Path.AddLine(516, 389, 516, 539);
            this.AddBottomPaneRightCurve(Path);
            Path.AddLine(509, 547, 159, 547);
            this.AddBottomPaneLeftCurve(Path);
            Path.AddLine(154, 541, 154, 389);
            this.AddFrameLeftBottomCurve(Path);
            Path.AddLine(141, 380, 141, 194);
            this.AddClosedLeftPaneBottomCurve(Path);
            Path.AddLine(129, 175, 129, 32);
            this.AddClosedLeftPaneTopCurve(Path);
        }

        /// <summary>
        /// Combines the open left and right panes with the closed bottom at y 403; it starts at (4,
        /// 32) and ends at (4, 33) like CreatePathAll.
        /// </summary>
        private void CreatePathLeftRight(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            this.AddLeftPaneLeftTopCurve(Path);
            Path.AddLine(18, 21, 80, 21);
            this.AddLeftPaneRightTopCurve(Path);
            this.AddFrameTopLeftCurve(Path);
            Path.AddLine(149, 2, 519, 2);
            this.AddFrameTopRightCurve(Path);
            Path.AddLine(526, 9, 526, 32);
            this.AddRightPaneTopCurve(Path);
            Path.AddLine(677, 73, 677, 281);
            this.AddRightPaneBottomCurve(Path);
            // Same seven-pixel rise from the right pane curve's end at (527, 357) as in
            // CreatePathRight.
            Path.AddLine(526, 350, 526, 381);
            this.AddFrameRightBottomCurve(Path);
            this.AddClosedBottomPaneRightCurve(Path);
            Path.AddLine(511, 403, 159, 403);
            this.AddClosedBottomPaneLeftCurve(Path);
            this.AddFrameLeftBottomCurve(Path);
            // Uses x 142 to meet AddLeftPaneBottomCurve, as in CreatePathLeft.
            Path.AddLine(142, 380, 142, 249);
            this.AddLeftPaneBottomCurve(Path);
            Path.AddLine(4, 175, 4, 33);
        }

        /// <summary>
        /// AddCurve draws a cardinal spline through every listed point, so closely spaced pixels
        /// make it follow this rounded corner from (4, 32) to (18, 21). In paths with an open left
        /// pane this is the first segment, so (4, 32) is the figure's start point.
        /// </summary>
        private void AddLeftPaneLeftTopCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(4, 32),
		                                new System.Drawing.Point(5, 30),
		                                new System.Drawing.Point(6, 29),
		                                new System.Drawing.Point(7, 28),
		                                new System.Drawing.Point(8, 27),
		                                new System.Drawing.Point(9, 26),
		                                new System.Drawing.Point(10, 25),
		                                new System.Drawing.Point(11, 24),
		                                new System.Drawing.Point(13, 23),
		                                new System.Drawing.Point(16, 22),
		                                new System.Drawing.Point(18, 21)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Rises from the left pane top at (80, 21) to (141, 8), the first point of
        /// AddFrameTopLeftCurve, so the two curves chain directly.
        /// </summary>
        private void AddLeftPaneRightTopCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(80, 21),
		                                new System.Drawing.Point(100, 19),
		                                new System.Drawing.Point(107, 18),
		                                new System.Drawing.Point(112, 17),
		                                new System.Drawing.Point(119, 16),
		                                new System.Drawing.Point(124, 15),
		                                new System.Drawing.Point(132, 12),
		                                new System.Drawing.Point(137, 10),
		                                new System.Drawing.Point(141, 8)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Frame corner from (141, 8) to (149, 2), used by all eight paths. The closed-left paths
        /// reach (141, 8) by the line up from (141, 22).
        /// </summary>
        private void AddFrameTopLeftCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(141, 8),
		                                new System.Drawing.Point(143, 6),
		                                new System.Drawing.Point(145, 4),
		                                new System.Drawing.Point(147, 3),
		                                new System.Drawing.Point(149, 2)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Frame corner from (519, 2) to (526, 9), matching the end of the top edge line and the
        /// start of the right edge line in every path.
        /// </summary>
        private void AddFrameTopRightCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(519,2),
		                                new System.Drawing.Point(522,4),
		                                new System.Drawing.Point(524,5),
		                                new System.Drawing.Point(525,7),
		                                new System.Drawing.Point(526,9)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Bulges the open right pane from (526, 32) out and down to (677, 73), where the straight
        /// right edge begins.
        /// </summary>
        private void AddRightPaneTopCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(526, 32),
		                                new System.Drawing.Point(545, 43),
		                                new System.Drawing.Point(558, 48),
		                                new System.Drawing.Point(571, 52),
		                                new System.Drawing.Point(589, 56),
		                                new System.Drawing.Point(604, 58),
		                                new System.Drawing.Point(655, 59),
		                                new System.Drawing.Point(661, 60),
		                                new System.Drawing.Point(666, 61),
		                                new System.Drawing.Point(670, 64),
		                                new System.Drawing.Point(674, 68),
		                                new System.Drawing.Point(677, 73)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Curves from (677, 281) back toward the frame through 22 points and ends at (527, 357),
        /// not on x 526. The next segment's start decides how the figure rejoins there.
        /// </summary>
        private void AddRightPaneBottomCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(677, 281),
		                                new System.Drawing.Point(675, 285),
		                                new System.Drawing.Point(672, 290),
		                                new System.Drawing.Point(667, 294),
		                                new System.Drawing.Point(661, 299),
		                                new System.Drawing.Point(652, 303),
		                                new System.Drawing.Point(641, 306),
		                                new System.Drawing.Point(632, 308),
		                                new System.Drawing.Point(624, 310),
		                                new System.Drawing.Point(615, 311),
		                                new System.Drawing.Point(607, 312),
		                                new System.Drawing.Point(596, 314),
		                                new System.Drawing.Point(588, 316),
		                                new System.Drawing.Point(578, 319),
		                                new System.Drawing.Point(570, 322),
		                                new System.Drawing.Point(562, 326),
		                                new System.Drawing.Point(554, 330),
		                                new System.Drawing.Point(548, 334),
		                                new System.Drawing.Point(543, 339),
		                                new System.Drawing.Point(537, 344),
		                                new System.Drawing.Point(532, 350),
		                                new System.Drawing.Point(527, 357)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Frame corner from (526, 381) to (516, 389), used by all eight paths. Its end is where
        /// either the open bottom pane's line or AddClosedBottomPaneRightCurve begins.
        /// </summary>
        private void AddFrameRightBottomCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(526, 381),
		                                new System.Drawing.Point(526, 383),
		                                new System.Drawing.Point(524, 385),
		                                new System.Drawing.Point(522, 387),
		                                new System.Drawing.Point(516, 389)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Rounds the open bottom pane's lower-right corner from (516, 539) to (509, 547), the
        /// start of the bottom edge line.
        /// </summary>
        private void AddBottomPaneRightCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(516, 539),
		                                new System.Drawing.Point(515, 542),
		                                new System.Drawing.Point(515, 543),
		                                new System.Drawing.Point(513, 544),
		                                new System.Drawing.Point(512, 545),
		                                new System.Drawing.Point(511, 546),
		                                new System.Drawing.Point(509, 547)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Rounds the open bottom pane's lower-left corner from (159, 547) up to (154, 541), where
        /// the line up the left side begins.
        /// </summary>
        private void AddBottomPaneLeftCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(159, 547),
		                                new System.Drawing.Point(158, 545),
		                                new System.Drawing.Point(157, 544),
		                                new System.Drawing.Point(156, 543),
		                                new System.Drawing.Point(155, 542),
		                                new System.Drawing.Point(154, 541)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Frame corner from (154, 389) to (142, 381). With a closed bottom pane the previous curve
        /// ends at (153, 389), one pixel short of this start.
        /// </summary>
        private void AddFrameLeftBottomCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(154, 389),
		                                new System.Drawing.Point(151, 388),
		                                new System.Drawing.Point(147, 387),
		                                new System.Drawing.Point(145, 385),
		                                new System.Drawing.Point(143, 384),
		                                new System.Drawing.Point(142, 381)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Sweeps the open left pane's lower edge from (142, 249) down and left to (4, 173). The
        /// following line starts at (4, 175), so a two-pixel join links them.
        /// </summary>
        private void AddLeftPaneBottomCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(142, 249),
		                                new System.Drawing.Point(141, 247),
		                                new System.Drawing.Point(138, 244),
		                                new System.Drawing.Point(135, 240),
		                                new System.Drawing.Point(132, 237),
		                                new System.Drawing.Point(126, 230),
		                                new System.Drawing.Point(116, 221),
		                                new System.Drawing.Point(105, 214),
		                                new System.Drawing.Point(95, 208),
		                                new System.Drawing.Point(86, 205),
		                                new System.Drawing.Point(79, 203),
		                                new System.Drawing.Point(71, 201),
		                                new System.Drawing.Point(63, 200),
		                                new System.Drawing.Point(56, 199),
		                                new System.Drawing.Point(45, 198),
		                                new System.Drawing.Point(35, 198),
		                                new System.Drawing.Point(27, 197),
		                                new System.Drawing.Point(19, 195),
		                                new System.Drawing.Point(13, 191),
		                                new System.Drawing.Point(10, 188),
		                                new System.Drawing.Point(7, 184),
		                                new System.Drawing.Point(5, 179),
		                                new System.Drawing.Point(4, 173)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Short bulge of the closed right pane from (526, 58) to (544, 76), where its straight
        /// edge starts.
        /// </summary>
        private void AddClosedRightPaneTopCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(526, 58),
		                                new System.Drawing.Point(531, 59),
		                                new System.Drawing.Point(535, 61),
		                                new System.Drawing.Point(538, 64),
		                                new System.Drawing.Point(541, 68),
		                                new System.Drawing.Point(543, 72),
		                                new System.Drawing.Point(544, 76)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Returns the closed right pane from (544, 282) to the frame at (526, 302), where the line
        /// down to y 381 begins.
        /// </summary>
        private void AddClosedRightPaneBottomCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(544, 282),
		                                new System.Drawing.Point(543, 285),
		                                new System.Drawing.Point(541, 289),
		                                new System.Drawing.Point(538, 293),
		                                new System.Drawing.Point(535, 297),
		                                new System.Drawing.Point(532, 299),
		                                new System.Drawing.Point(526, 302)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Continues from the frame corner's end at (516, 389) down to (511, 403), the start of the
        /// closed bottom edge.
        /// </summary>
        private void AddClosedBottomPaneRightCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(516, 389),
		                                new System.Drawing.Point(516, 397),
		                                new System.Drawing.Point(515, 399),
		                                new System.Drawing.Point(513, 401),
		                                new System.Drawing.Point(511, 403)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Rounds up from (159, 403) to (153, 389), one pixel left of AddFrameLeftBottomCurve's
        /// start.
        /// </summary>
        private void AddClosedBottomPaneLeftCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(159, 403),
		                                new System.Drawing.Point(157, 402),
		                                new System.Drawing.Point(155, 400),
		                                new System.Drawing.Point(154, 398),
		                                new System.Drawing.Point(153, 396),
		                                new System.Drawing.Point(153, 389)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Steps the closed left side in from (141, 194) to (129, 175), where the straight closed
        /// left edge begins.
        /// </summary>
        private void AddClosedLeftPaneBottomCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {
            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(141, 194),
		                                new System.Drawing.Point(139, 193),
		                                new System.Drawing.Point(137, 191),
		                                new System.Drawing.Point(135, 188),
		                                new System.Drawing.Point(133, 185),
		                                new System.Drawing.Point(132, 183),
		                                new System.Drawing.Point(131, 181),
		                                new System.Drawing.Point(130, 179),
		                                new System.Drawing.Point(129, 175)
	                        };
            Path.AddCurve(Points);
        }

        /// <summary>
        /// Ends at (141, 22), the first point of every path that starts with a closed left pane, so
        /// those figures meet their start exactly.
        /// </summary>
        private void AddClosedLeftPaneTopCurve(System.Drawing.Drawing2D.GraphicsPath Path)
        {

            System.Drawing.Point[] Points = {
		                                new System.Drawing.Point(129, 32),
		                                new System.Drawing.Point(130, 30),
		                                new System.Drawing.Point(131, 28),
		                                new System.Drawing.Point(133, 26),
		                                new System.Drawing.Point(134, 25),
		                                new System.Drawing.Point(136, 24),
		                                new System.Drawing.Point(138, 23),
		                                new System.Drawing.Point(141, 22)
	                        };
            Path.AddCurve(Points);
        }
    }
}
