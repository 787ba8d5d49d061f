/*
 * Static helpers that write ShapeSheet cells on Visio shapes to lock, unlock and color them. Each
 * entity helper reaches two sub-shapes by the 1-based indexes Shapes[1] and Shapes[2], so an
 * entity must have at least two. VisioLockEntity sets the full lock. VisioUnlockEntityForEdit and
 * VisioLockEntityForEdit are a pair: unlocking makes the group selectable and reopens text and
 * format on both sub-shapes with red outlines, and locking turns the outlines black and restores
 * those locks.
 */
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using System.Drawing;

namespace iValidator.Trace
{
    class clsVisio
    {
        /// <summary>
        /// Only red, green and blue are used and alpha is dropped, so Color.Red gives
        /// "RGB(255,0,0)".
        /// </summary>
        public static string VisioBuildColorFormula(Color color)
        {
            return string.Format("RGB({0},{1},{2})", color.R, color.G, color.B);
        }
        public static void VisioLockEntity(Shape entity)
        {
            entity.get_CellsU("LockDelete"  ).ResultIU = 1.0;
            entity.get_CellsU("LockTextEdit").ResultIU = 1.0;
            entity.get_CellsU("LockFormat"  ).ResultIU = 1.0;
            entity.get_CellsU("LockRotate"  ).ResultIU = 1.0;
            entity.get_CellsU("LockBegin"   ).ResultIU = 1.0;
            entity.get_CellsU("LockEnd"     ).ResultIU = 1.0;
            // SelectMode is 0 here and 1 in VisioUnlockEntityForEdit; this is the only place it is
            // set on the group together with the locks.
            entity.get_CellsU("SelectMode"  ).ResultIU = 0.0;

            // The sub-shapes have their own lock cells, so the group's locks are repeated on each
            // of them.
            entity.Shapes[1].get_CellsU("LockDelete"  ).ResultIU = 1.0;
            entity.Shapes[1].get_CellsU("LockTextEdit").ResultIU = 1.0;
            entity.Shapes[1].get_CellsU("LockFormat"  ).ResultIU = 1.0;
            entity.Shapes[1].get_CellsU("LockRotate"  ).ResultIU = 1.0;
            entity.Shapes[1].get_CellsU("LockBegin"   ).ResultIU = 1.0;
            entity.Shapes[1].get_CellsU("LockEnd"     ).ResultIU = 1.0;

            entity.Shapes[2].get_CellsU("LockDelete"  ).ResultIU = 1.0;
            entity.Shapes[2].get_CellsU("LockTextEdit").ResultIU = 1.0;
            entity.Shapes[2].get_CellsU("LockFormat"  ).ResultIU = 1.0;
            entity.Shapes[2].get_CellsU("LockRotate"  ).ResultIU = 1.0;
            entity.Shapes[2].get_CellsU("LockBegin"   ).ResultIU = 1.0;
            entity.Shapes[2].get_CellsU("LockEnd"     ).ResultIU = 1.0;
        }
        public static void VisioUnlockEntityForEdit(Shape entity)
        {
            // Only SelectMode, text and format locks and outline color change; LockDelete,
            // LockRotate, LockBegin and LockEnd stay as VisioLockEntity set them.
            entity.get_CellsU("SelectMode").ResultIU = 1;
            entity.Shapes[1].get_CellsU("LockTextEdit").ResultIU = 0;
            entity.Shapes[1].get_CellsU("LockFormat").ResultIU   = 0;
            entity.Shapes[1].get_CellsU("LineColor").Formula     = VisioBuildColorFormula(Color.Red);
            entity.Shapes[2].get_CellsU("LockTextEdit").ResultIU = 0;
            entity.Shapes[2].get_CellsU("LockFormat").ResultIU   = 0;
            entity.Shapes[2].get_CellsU("LineColor").Formula     = VisioBuildColorFormula(Color.Red);
        }
        public static void VisioLockEntityForEdit(Shape entity)
        {
            entity.get_CellsU("SelectMode").ResultIU = 0;
            entity.Shapes[1].get_CellsU("LineColor").Formula     = VisioBuildColorFormula(Color.Black);
            entity.Shapes[1].get_CellsU("LockTextEdit").ResultIU = 1;
            entity.Shapes[1].get_CellsU("LockFormat"  ).ResultIU = 1;
            entity.Shapes[2].get_CellsU("LineColor"   ).Formula  = VisioBuildColorFormula(Color.Black);
            entity.Shapes[2].get_CellsU("LockTextEdit").ResultIU = 1;
            entity.Shapes[2].get_CellsU("LockFormat"  ).ResultIU = 1;
        }
        public static void VisioColorEntityAsLeaf(Shape entity,bool isLeaf)
        {
            string colorFormula;
            if (isLeaf) colorFormula = VisioBuildColorFormula(Color.Yellow);
            else        colorFormula = VisioBuildColorFormula(Color.White );
            // LockFormat always ends at 1, even if it was 0 before, such as during an edit started
            // by VisioUnlockEntityForEdit.
            entity.Shapes[2].get_CellsU("LockFormat").ResultIU = 0;
            entity.Shapes[2].get_CellsU("FillForegnd" ).Formula= colorFormula;
            entity.Shapes[2].get_CellsU("LockFormat").ResultIU = 1;
        }
        /// <summary>
        /// Sets the same six lock cells as VisioLockEntity sets on the group, but leaves SelectMode
        /// alone and touches no sub-shapes.
        /// </summary>
        public static void VisioLockConnector(Shape connector)
        {
            connector.get_CellsU("LockDelete"  ).ResultIU = 1.0;
            connector.get_CellsU("LockTextEdit").ResultIU = 1.0;
            connector.get_CellsU("LockFormat"  ).ResultIU = 1.0;
            connector.get_CellsU("LockRotate"  ).ResultIU = 1.0;
            connector.get_CellsU("LockBegin"   ).ResultIU = 1.0;
            connector.get_CellsU("LockEnd"     ).ResultIU = 1.0;
        }

    }
}
