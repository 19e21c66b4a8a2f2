namespace PQA
{
    partial class Form_PowerInverter
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate1;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate2;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate3;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate4;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate5;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate6;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate7;
        private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate8;
        private Arction.WinForms.Charting.PointInt pCenter;
        public void XZoomOut()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
                lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
                lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
                lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
                lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
                lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
                lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
                lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
                lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 0.5, true, false, true);
        }
        public void YZoomIn()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
                lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
                lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
                lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
                lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
                lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
                lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
                lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
                lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 2.0, false, true, true);
        }
        public void YZoomOut()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
                lightningChartUltimate1.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
                lightningChartUltimate2.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
                lightningChartUltimate3.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
                lightningChartUltimate4.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
                lightningChartUltimate5.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
                lightningChartUltimate6.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
                lightningChartUltimate7.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
                lightningChartUltimate8.ViewXY.ZoomByFactor(pCenter, 0.5, false, true, true);
        }
        public void MoveLine()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
            {
                lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate1.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
            {
                lightningChartUltimate2.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate2.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate2.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
            {
                lightningChartUltimate3.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate3.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate3.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }

            else if (this.superTabControl1.SelectedTab == this.superTabItem4)

            {
                lightningChartUltimate4.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate4.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate4.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;

            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
            {
                lightningChartUltimate5.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate5.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate5.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
            {
                lightningChartUltimate6.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate6.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate6.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
            {
                lightningChartUltimate7.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate7.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate7.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
            {
                lightningChartUltimate8.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Zoom;
                lightningChartUltimate8.Options.AllowInternalMouseCursorChange = false;
                lightningChartUltimate8.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
            }
        }
        public void Arrow()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
            {
                lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
            {
                lightningChartUltimate2.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate2.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
            {
                lightningChartUltimate3.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate3.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
            {
                lightningChartUltimate4.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate4.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
            {
                lightningChartUltimate5.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate5.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
            {
                lightningChartUltimate6.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate6.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
            {
                lightningChartUltimate7.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate7.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
            {
                lightningChartUltimate8.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
                lightningChartUltimate8.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
            }
        }
        public void Adaptive()
        {
            if (this.superTabControl1.SelectedTab == this.superTabItem1)
            {
                lightningChartUltimate1.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem2)
            {
                lightningChartUltimate2.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem3)
            {
                lightningChartUltimate3.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem4)
            {
                lightningChartUltimate4.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem5)
            {
                lightningChartUltimate5.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem6)
            {
                lightningChartUltimate6.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem7)
            {
                lightningChartUltimate7.ViewXY.ZoomToFit();
            }
            else if (this.superTabControl1.SelectedTab == this.superTabItem8)
            {
                lightningChartUltimate8.ViewXY.ZoomToFit();
            }
        }
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;

        private DevComponents.DotNetBar.SuperTabItem superTabItem8;
        private DevComponents.DotNetBar.SuperTabItem superTabItem7;
        private DevComponents.DotNetBar.SuperTabItem superTabItem6;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    
}
