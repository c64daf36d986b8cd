/*
 * Builds fixed, hand-placed CustomCreationDataObject layouts on request: getDemoBluePrint picks
 * one by an item type code and getTutorialBluePrint picks one by world, level and extra index.
 * Every branch follows the same recipe. It creates a fresh object, sets a square map size, a
 * tracking cell and a slot index, fills m_dataObjects with PhysicsDataObject entries built from
 * four integers, fills m_controllerPairs with button bindings, and returns the object. In most
 * branches the last two numbers of a controller pair repeat the first two numbers of a placed
 * object, which ties that binding to a grid cell. No state is kept between calls, and a key with
 * no layout yields null, so callers must check the result before using it.
 */
using UnityEngine; 
using System.Collections.Generic;

/// <summary>
/// Holds only static members and two constants, so its methods can be called in any order and no
/// call sees the result of an earlier one.
/// </summary>
public class BluePrintDatabaseSystem
{
    /// <summary>
    /// Public integer category codes with values 1 and 2, kept as plain ints so callers can store
    /// and compare them directly.
    /// </summary>
    public const int BLUEPRINT_TYPE_TUTORIAL = 1;
    public const int BLUEPRINT_TYPE_AWARDS = 2;
    /// <summary>
    /// Returns a newly built layout for a recognised item type code, or null for any other code.
    /// The branches are tested one after another and each one returns, so at most one runs. The mix
    /// of if and else if below does not change which branch is taken.
    /// </summary>
    public static CustomCreationDataObject getDemoBluePrint(int itemPrimaryType,int extraIndex = 0)
    {
        // Code 5300 gives a 5 by 5 grid. Its two objects of type 5300 sit at the top corners (0,0)
        // and (4,0), and the controller pairs further down bind to exactly those two cells.
        if (itemPrimaryType == 5300)
        {
            
            // A new object is built on each call, and its lists are assigned fresh below, so a
            // caller can edit the returned blueprint without changing what later calls return.
            CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            // With width and height both 5, every position used in this branch stays within 0..4
            // on x and 0..3 on y.
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            
            
            // The tracking cell (2,1) lies in the middle of the row of type 4 objects added below.
            // Every tracking value in this file falls inside its map bounds, from 0 up to the
            // width or height minus 1.
            bluePrint.m_trackingX = 2;
            bluePrint.m_trackingY = 1;
            
            // Slot index 0. Across this file the slot index takes the values -1, 0, 1 and 2.
            bluePrint.m_slotIndex = 0;
            
               
            
            // Objects are appended in the order written, so list order follows the source lines
            // below and not the grid position.
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            // direction is a local shorthand for 0, so passing it is the same as passing a literal
            // 0. Entries that need another value pass 1, 2 or 3 directly.
            int direction =0;
            // Each entry is built from four integers: two that stay inside the map bounds, an item
            // type code, and a value from 0 to 3. This first pair fills the two top corners with
            // type 5300.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 0,5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0,5300,direction));
            
            // Row y=1 is filled across all five columns with type 4, inserted in the order x=0, 1,
            // 3, 2, 4. Only (1,1), (2,1) and (4,1) carry non-zero fourth values, which are 1, 2
            // and 3.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1,4,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1,4,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1,4,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1,4,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1,4,3));
    
            // Column x=2 continues at higher y with a type 55 object at (2,2) and a type 54 object
            // at (2,3), in line with the tracking cell (2,1).
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2,55,direction));
        
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3,54,direction));
            
           // Each ControllerPair gets a button name, null, TAP or UNTAP, and two cell numbers.
           // Both corner cells receive ControllerBtn2 on TAP and ControllerBtn0 on UNTAP, so the
           // two cells share the same pair of bindings.
           bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,4,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,4,0));
             
            // Returning here stops the type checks, so no later branch can overwrite this layout.
            return bluePrint;
        
        }
        // Code 5201 gives a 7 by 7 grid, tracked at the centre (3,3) with slot index -1. Its
        // objects form a left group in columns 1 and 2 and a right group in columns 4 and 5,
        // mirrored about column 3.
        if (itemPrimaryType == 5201)
        {
            CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 3;
            bluePrint.m_slotIndex = -1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            // The type 5300 objects at (1,1) and (5,1) get no controller pair in this branch. Only
            // the four type 5201 cells in row 4 are bound below.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 5300,0));
            
            // The type 5201 objects take row 4 at x=1, 2, 4 and 5, leaving (3,4) empty between the
            // two halves.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 4, 5201,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 4, 5201,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 4, 5201,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 4, 5201,direction));
            
            // Rows 2 and 3 hold type 207 objects in columns 1, 2, 4 and 5. Row 2 passes 2 as the
            // fourth value and row 3 passes 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 207,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 207,2));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 2, 207,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 207,2));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3, 207,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 207,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 3, 207,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 3, 207,direction));
            
            // A fifth type 207 object fills (3,3), which is also this layout's tracking cell.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 207,direction)); 
            
            
            
            // The left cells (1,4) and (2,4) get ControllerBtn3 on TAP and ControllerBtn1 on
            // UNTAP. The right cells (4,4) and (5,4) get ControllerBtn7 and ControllerBtn5, so the
            // two sides answer to different buttons.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,1,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,1,4));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,2,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,2,4));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn7",null,ControllerSystem.TAP,4,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,4,4));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn7",null,ControllerSystem.TAP,5,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,5,4));
            
            return bluePrint;
        }
        // Code 5700 gives a 5 by 5 grid tracked at (0,0), with slot 0. Its two type 5700 objects
        // sit at the ends of row 1, at x=4 with fourth value 1 and at x=0 with fourth value 3.
        // They enclose type 4 objects at x=1..3, and type 5300 objects stand on row 0 at x=1 and
        // 3.
        if (itemPrimaryType == 5700)
        {
            CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            bluePrint.m_trackingX = 0;
            bluePrint.m_trackingY = 0;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();

            int direction =0;
    
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1,5700,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1,5700,3));
        
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 0, 5300,direction));
            
            // The three type 4 entries pass 2, 3 and 0 from left to right, so each cell on this
            // row has its own fourth value.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1,4,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1,4,3));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1,4,direction));
         
            // Both type 5700 cells are bound to ControllerBtn4 on TAP and ControllerBtn5 on UNTAP.
            // Only the 5300 at (1,0) gets the ControllerBtn2 and ControllerBtn0 pair, so the one
            // at (3,0) has no binding.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,0,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,0,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,4,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,4,1));

            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,1,0));
             
            return bluePrint;
        }
        // Code 5701 gives a 7 by 7 grid tracked at (3,4), with slot -1. Type 5701 objects stand in
        // pairs on column 5 with fourth value 1 and on column 1 with fourth value 3, at rows 1 and
        // 2. Between them are type 6 objects in columns 2 to 4, with 5300s on row 0 at x=2 and 4.
        if (itemPrimaryType == 5701)
        {
             	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 4;
            bluePrint.m_slotIndex = -1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            // The type 6 objects occupy (2,1), (2,2), (4,2), (4,1) and (3,1), leaving (3,2) empty.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 6,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 6,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 6,direction));
    
            // (4,1) is the only type 6 entry with a non-zero fourth value, which is 1. The other
            // four pass direction, which is 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 6,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0, 5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 5300,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 5701,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 2, 5701,1));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 6,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 5701,3));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 5701,3));

            
            
           
                       
          
            
            // All four 5701 cells bind ControllerBtn4 on TAP alone, with no UNTAP entry. Only the
            // 5300 at (2,0) gets the ControllerBtn2 TAP and ControllerBtn0 UNTAP pair; the 5300 at
            // (4,0) gets none.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,1,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,5,2));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,1,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,5,1));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,2,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,2,0));
            

            return bluePrint;
        }
        // Code 5200 gives a 7 by 7 grid tracked at (3,3), with slot 1. Row 0 is a line of five
        // type 5200 objects at x=1..5, and row 1 a line of type 217 objects at the same columns,
        // each with fourth value 3. A column at x=3 runs from (3,2) to (3,5), with type 219 on
        // rows 2 and 3 and type 221 on rows 4 and 5.
        if (itemPrimaryType == 5200)
        {
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 3;
            bluePrint.m_slotIndex = 1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 0, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 0, 5200,direction));
            
            // The type 217 entries are inserted as x=1, 3, 2, 4, 5. Only grid position matters for
            // a layout like this, but the list keeps this order.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 217,3));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 217,3));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 217,3));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 217,3));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 217,3));
            
            // Row 2 holds type 219 at x=2, 3 and 4, with the middle one starting the column that
            // runs down x=3.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 219,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 219,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 219,direction));
    
            // (3,3) and (3,4) pass 2 as the fourth value while (3,5) passes 0, so this column does
            // not share a single value.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 219,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 221,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 5, 221,direction));
            

            
            // Each of the five type 5200 cells gets the same ControllerBtn4 TAP binding, added in
            // column order x=1..5, and none of them has an UNTAP entry.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,2,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,3,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,4,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,5,0));
              
            return bluePrint;
        }
        else if (itemPrimaryType == 5400)
        {
             	// Code 5400 gives a 7 by 7 grid tracked at (3,4), with slot 0. Type 7 objects
             	// stand at (2,1), (4,1), (2,3), (4,3) and across row 4 from x=2 to 4. Seven type
             	// 5400 objects are placed around them, along with type 227 on row 0 and a type 60
             	// object at (3,6).
             	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 4;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 7,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 7,direction));
            
            // The row-2 5400s at (2,2) and (4,2) both pass 2 as the fourth value, sitting between
            // type 7 cells above and below them.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 5400,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 5400,2));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 7,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 3, 7,direction));
            
            
            // The inner pair, (5,3) with 1 and (1,3) with 3, is matched later by an outer pair,
            // (6,3) with 3 and (0,3) with 1. The values swap between the inner and outer cell on
            // each side.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 3, 5400,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3, 5400,3));
            
            // The 5400 at (3,5) sits below the row-4 type 7 line and passes 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3,5, 5400,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 7,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 4, 7,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 4, 7,direction));
          
            // (3,6) is on the last row, because a height of 7 allows y up to 6.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 6, 60,direction));
          
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 227,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0, 227,direction));
            
        
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 3, 5400,3));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 3, 5400,1));
            
          
            // The two 5400 cells on row 2 get ControllerBtn3 on TAP here. Their ControllerBtn1
            // UNTAP bindings come later, after those for (1,3), (5,3) and (3,5), so a cell's
            // bindings are not grouped together in the list.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,2,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,4,2));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,1,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,1,3));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,5,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,5,3));
            
            // The 5400 at (3,5) gets ControllerBtn3 on TAP and ControllerBtn1 on UNTAP, the same
            // buttons as the row-2 pair.
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,3,5));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,3,5));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,2,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,4,2));
    
            // The outer cells (6,3) and (0,3) receive the same ControllerBtn4 TAP and
            // ControllerBtn5 UNTAP pair as the inner cells (1,3) and (5,3).
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,6,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,6,3));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,0,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,0,3));
             
            return bluePrint;
        
        }
        else if (itemPrimaryType == 5401)
        {
            	// Code 5401 gives a 7 by 7 grid tracked at (3,3), with slot 0. Four type 5401
            	// objects form a square at columns 2 and 4, rows 1 and 2, with fourth value 2 on
            	// row 1 and 0 on row 2. Four type 5300 objects line row 0 at x=1, 2, 4 and 5.
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 3;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 5401,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 5401,2));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 5401,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 5401,direction));
            
            // Type 2 objects fill (2,3) to (4,3) and (3,1), (5,1), (1,1), taking the gaps between
            // and beside the 5401 square.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 2,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 2,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 3, 2,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0, 5300,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 2,direction));
            
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 2,direction));
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 2,direction));
             
                 
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5300,direction));
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 0, 5300,direction));
             
             // A single type 203 object sits at (3,4), with type 200 objects at (5,2), (1,2),
             // (2,4) and (4,4) around it. Every entry here passes 0.
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 203,direction));
             
            
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 2, 200,direction));
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 200,direction));
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 4, 200,direction));
             bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 4, 200,direction));
             
             
             
             
             
             
             // Each of the four 5401 cells gets a ControllerBtn4 TAP binding only. Each of the
             // four row-0 5300 cells gets the ControllerBtn2 TAP and ControllerBtn0 UNTAP pair.
             bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
             bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,2,1));
              bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,4,1));
             
              bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,4,2));
             bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,2,2));
             
             
            // The row-0 pairs are added in the order x=2, 4, 1, 5, not from left to right.
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,2,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,2,0));            
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,4,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,4,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,1,0));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,5,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,5,0));
             
            return bluePrint;
        
        }
        else if (itemPrimaryType == 5600)
        {
            	// Code 5600 gives a 7 by 7 grid tracked at (3,3), with slot 2. Rows 1 and 2 are
            	// filled edge to edge with type 1 objects, from x=0 to 6 on each. Two type 5300
            	// objects sit on row 0 at x=1 and 5, and column x=3 holds type 1 at (3,3), type
            	// 5600 at (3,4) and type 5200 at (3,5).
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 3;
            bluePrint.m_slotIndex = 2;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            // Row 1 is inserted as x=2, 3, 4, 1, 5, 6, 0, interleaved with the two row-0 5300s,
            // and every cell on it passes 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 1,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 1,direction));
             
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 0, 5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 1,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 1, 1,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1, 1,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 1,direction));
            
             
           
            
            // The type 5200 at (3,5) passes 2 as the fourth value. It is bound further down to
            // ControllerBtn4 on TAP, with no UNTAP entry.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 5, 5200,2));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 5600,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 1,direction));
            
            
            // (0,2) is the only type 1 cell given a fourth value of 2; every other type 1 entry in
            // this branch passes 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 2, 1,2));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 2, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 2, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 1,direction));
            
            
            // Only two cells are bound here: the 5600 at (3,4), with ControllerBtn2 on TAP and
            // ControllerBtn0 on UNTAP, and the 5200 at (3,5), with ControllerBtn4 on TAP. The
            // row-0 5300s get no bindings.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,3,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,3,4));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,3,5));
            
            
             
            return bluePrint;
        }
        // Code 5601 gives the largest grid, 9 by 9, tracked at (6,2), with slot -1. Type 5300
        // objects stand at x=2, 4 and 6 on row 0, and type 1 objects fill row 1 from x=2 to 6.
        // Column 6 continues with two type 5601 objects on rows 2 and 3, ending in a type 5700 at
        // (6,4).
        if (itemPrimaryType == 5601)
        {
            CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 9;
            bluePrint.m_mapHeight = 9;
            bluePrint.m_trackingX = 6;
            bluePrint.m_trackingY = 2;
            bluePrint.m_slotIndex = -1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
           

            
            
            
            
            // Every placed object falls within x 2..6 and y 0..4, so most of the 9 by 9 area stays
            // empty.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0, 5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 0, 5300,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 1,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 1, 1,direction));
             
            
            
            
            
            // The tracking cell (6,2) is the upper of the two 5601 objects in this column.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 2, 5601,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 3, 5601,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 4, 5700,direction));
            
            
            
            // The bindings follow the column-6 stack. The 5700 at (6,4) uses ControllerBtn4 and
            // ControllerBtn5, the 5601s at (6,3) and (6,2) use ControllerBtn3 on TAP and
            // ControllerBtn1 on UNTAP, and the 5300s at x=2 and 6 use ControllerBtn2 and
            // ControllerBtn0. The 5300 at (4,0) has none.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,6,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,6,4));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,2,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,2,0));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,6,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,6,0));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,6,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,6,3));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,6,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.UNTAP,6,2));
             
            return bluePrint;
        
        }
        // Code 5800 gives a 7 by 7 grid tracked at (4,2), with slot 0. Type 11 objects outline the
        // rectangle from (1,1) to (4,3) around two type 1 objects at (2,2) and (3,2). There are
        // 5300s at (1,0) and (5,0), another type 11 at (5,1), and a single type 5800 at the right
        // edge (6,1).
        if (itemPrimaryType == 5800)
        {
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 4;
            bluePrint.m_trackingY = 2;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            // Unlike every other branch, direction is 3 here, so each entry that passes direction
            // gets 3, while entries written with a literal 0 or 1 are not affected. Changing this
            // line changes (1,1), (1,3), (2,3), (3,3) and (4,3) together.
            int direction =3;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 11,direction));
            // Literal 1 is used for (5,1), the left-side cell (1,2), the right side (4,1) and
            // (4,2), and the top-row cells (2,1) and (3,1). Only the remaining outline cells take
            // 3 from direction.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 11,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 0, 5300,0));
            
            
            // The single 5800 at (6,1) passes 1 and sits just beyond the type 11 at (5,1).
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 1, 5800,1));
        
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 11,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3, 11,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 3, 11,direction));
            
            // The two type 1 objects inside the outline differ: (2,2) gets 0 and (3,2) gets 2.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 1,0));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 1,2));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 11,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 11,1));
             
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 11,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 11,1));
            
            
            
            // The 5300s at (1,0) and (5,0) get ControllerBtn2 and ControllerBtn0, and the 5800 at
            // (6,1) gets ControllerBtn4 and ControllerBtn5. No type 11 cell is bound.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,1,0));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,6,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,6,1));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,5,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,5,0));
              
            return bluePrint;
        
        }
        // Code 5801 gives a 7 by 7 grid tracked at (3,3), with slot -1, and sets every fourth
        // value with a literal because this branch declares no direction local. Row 1 holds type
        // 217 from x=1 to 5, and column 3 continues with type 217 down to (3,5), forming a T. Type
        // 219 sits at (2,5) and (4,5), and type 10 objects cross row 3 toward type 5801 objects at
        // both ends, (6,3) and (0,3).
        if (itemPrimaryType == 5801)
        {
            CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 3;
            bluePrint.m_slotIndex = -1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 0, 5300,0));
            
            // The row-1 type 217 objects pass 1, 0, 0, 2 and 1 from x=1 to 5, and the column below
            // them passes 1 throughout.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 217,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 217,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 217,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 217,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 217,1));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 217,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 217,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 217,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 5, 217,1));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 5, 219,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 5, 219,0));
            
            // Row 3 is filled from x=0 to 6 by combining these four type 10 objects, the type 217
            // at (3,3) and the two 5801 ends.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 10,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3, 10,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 3, 10,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 3, 10,0));
            
            // The 5801 ends pass 1 on the right and 3 on the left, the same split used by the
            // paired end objects in the 5700 and 5400 layouts.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 3, 5801,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 3, 5801,3));
            
            // Both 5801 ends get ControllerBtn4 on TAP only. The two 5300s get the ControllerBtn2
            // and ControllerBtn0 pair, in the order x=5 then x=1.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,0,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,6,3));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,5,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,5,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,1,0));
            
            
            
             
            return bluePrint;
        
        }
        // Code 5500 gives a 7 by 7 grid tracked at (3,5), with slot 0. Row 0 holds four type 5200
        // objects at x=1, 2, 4 and 5 and a single 5300 at x=3, and row 1 holds type 11 from x=1 to
        // 5. A column of type 11 runs from (3,2) to (3,4), ending at the tracking cell, which
        // holds a type 210 object.
        if (itemPrimaryType == 5500)
        {
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 5;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1, 11,direction));
            
            // Row 0 is built in two steps: x=1, 3 and 5 here, then x=2 and 4 after the column
            // below.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 0, 5300,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 0, 5200,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 1, 11,direction));
   
            // Type 5900 objects sit at (2,2) and (4,2), on either side of the central type 11
            // column.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 5900,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 5900,direction));
    
    
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 5, 210,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0, 5200,direction));
            

            
            // The type 5500 objects at (4,4) and (2,4) pass 1 and 3, flanking the type 11 at
            // (3,4).
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 4, 5500,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 4, 5500,3));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 11,direction));
            
            
            // All five row-0 cells get ControllerBtn3 on TAP, with no UNTAP entry, so the 5300 at
            // (3,0) is bound the same way as the 5200s.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,3,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,5,0));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,2,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,4,0));
            
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,4,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,4,5));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,2,4));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,2,5));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,0,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,0,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,6,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,6,1));
             
            return bluePrint;
        
        
        }
        // Code 5750 gives a 5 by 5 grid tracked at (0,0), with slot 0. Type 4 objects form a T at
        // (1,2), (2,2), (3,2) and (2,1), with a type 5900 at (2,3) and a type 5750 at (2,0) with
        // fourth value 2. Six type 5200 objects surround the cluster at (1,1), (3,1), (1,3),
        // (3,3), (0,2) and (4,2).
        if (itemPrimaryType == 5750)
        {
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            bluePrint.m_trackingX = 0;
            bluePrint.m_trackingY = 0;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 4,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 4,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 4,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 5900,direction));
            
            
            // The lower 5200 pair on row 3 passes 2.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3, 5200,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 5200,2));
            
            
            // The side 5200s pass 3 at x=4 and 1 at x=0, and the upper pair added further down
            // passes 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 5200,3));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 2, 5200,1));
    
    
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 4,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 0, 5750,2));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 5200,direction));
            
            
            // Each 5200 gets a single TAP binding: ControllerBtn3 for row 1, ControllerBtn1 for
            // row 3, ControllerBtn2 for (4,2) and ControllerBtn0 for (0,2). Only the 5750 at (2,0)
            // has both a TAP and an UNTAP entry.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,1,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,3,1));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.TAP,1,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn1",null,ControllerSystem.TAP,3,3));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,4,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.TAP,0,2));
            
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,2,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,2,0));
             
            return bluePrint;
        }
        // Code 5710 gives a 7 by 7 grid with slot -1, tracked at (3,1), the cell of its single
        // type 5710 object. Row 3 is filled from x=0 to 6, with a 5200 at each end and type 11
        // between them. A type 5900 sits at (3,4), and row 2 holds 5200s at x=1, 2, 4 and 5 around
        // a type 11 at (3,2).
        if (itemPrimaryType == 5710)
        {
            	
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 7;
            bluePrint.m_mapHeight = 7;
            bluePrint.m_trackingX = 3;
            bluePrint.m_trackingY = 1;
            bluePrint.m_slotIndex = -1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
    
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 3, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 3, 11,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 4, 5900,direction));
            
            // The outer type 11 objects at (1,3) and (5,3) pass 2, while the three middle ones
            // pass 0.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3, 11,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 3, 11,2));
            
            // The row-3 end 5200s pass 1 at x=0 and 3 at x=6.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 3, 5200,1));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(6, 3, 5200,3));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 2, 5200,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(5, 2, 5200,direction));

            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 5200,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 2, 11,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 5710,2));
            
            
            // The four row-2 5200s get ControllerBtn3 on TAP, with (2,2) added last, after the
            // row-3 ends. (6,3) takes ControllerBtn2 and (0,3) takes ControllerBtn0, both on TAP,
            // and the 5710 gets ControllerBtn4 and ControllerBtn5.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,1,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,4,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,5,2));
            
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,6,3));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.TAP,0,3));
            
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn3",null,ControllerSystem.TAP,2,2));
            
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,3,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,3,1));
             
             return bluePrint;
        
        
        
        }
        // Code 5550 is the smallest layout: a 5 by 5 grid tracked at (2,2), where its single type
        // 5550 object sits. Three type 1 objects lie on row 1 at x=1..3, and one TAP and UNTAP
        // pair is bound to (2,2).
        if (itemPrimaryType == 5550)
        {
        
            	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            bluePrint.m_trackingX = 2;
            bluePrint.m_trackingY = 2;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();

            
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2, 5550,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1, 1,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1, 1,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1, 1,direction));
            
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,2,2));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,2,2));
            return bluePrint;
        
        }
        // Code 5301 repeats the 5300 layout cell for cell, with the same grid, tracking, slot,
        // type 4 row, 55 and 54 column and bindings. The only difference is that the two corner
        // objects at (0,0) and (4,0) are type 5301, so a change made to one of these branches does
        // not reach the other.
        if (itemPrimaryType == 5301)
        {
            
            CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            
            
            bluePrint.m_trackingX = 2;
            bluePrint.m_trackingY = 1;
            
            bluePrint.m_slotIndex = 0;
            
               
            
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            int direction =0;
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 0,5301,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0,5301,direction));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1,4,direction));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1,4,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1,4,direction));
            
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1,4,2));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1,4,3));
    
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2,55,direction));
        
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3,54,direction));
            
           bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,4,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,4,0));
             
            return bluePrint;
        
        }
        // Reached only when no branch above matched, for example for itemPrimaryType 5100, so the
        // caller gets null rather than an empty blueprint.
        return null;
    }
    
    /// <summary>
    /// Returns a newly built tutorial layout for world 1, levels 0, 2 and 3, when extraIndex is 0,
    /// and null for every other combination, including world 1 level 1 and any non-zero extraIndex.
    /// The checks run in order and each match returns, so the final else is reached only after all
    /// three fail.
    /// </summary>
    public static CustomCreationDataObject getTutorialBluePrint(int world,int level,int extraIndex = 0)
    {
        if (world == 1 && level == 0 && extraIndex == 0)
        {
        	 	// World 1 level 0 is a 5 by 5 grid tracked at (0,0), with slot -1. It has 5300s at
        	 	// (0,0) and (3,0), a 5700 at (4,1) with fourth value 1, and objects of type 0
        	 	// across row 1 from x=0 to 3 and at (1,2) and (2,2).
        	 	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            bluePrint.m_trackingX = 0;
            bluePrint.m_trackingY = 0;
            bluePrint.m_slotIndex = -1;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 0,5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 0,5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1,5700,1));

            // Every entry of type 0 here passes 0 as its fourth value.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1,0,0));



            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2,0,0));
            
            // Both 5300s receive the ControllerBtn2 and ControllerBtn0 pair, and the 5700 receives
            // ControllerBtn4 and ControllerBtn5, the same buttons the demo 5700 layout gives its
            // matching cells.
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,3,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,3,0));
            
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn4",null,ControllerSystem.TAP,4,1));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn5",null,ControllerSystem.UNTAP,4,1));
            
            return bluePrint;
        }
        if (world == 1 && level == 2 && extraIndex == 0)
        {
        	 	// World 1 level 2 uses slot 0 and is tracked at (0,0). Type 1 objects lie on row 1
        	 	// from x=0 to 3, with the last one passing 1, plus another type 1 at (2,2). There
        	 	// are 5300s at (1,0) and (3,0), but only the one at (1,0) is bound below.
        	 	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            bluePrint.m_trackingX = 0;
            bluePrint.m_trackingY = 0;
            bluePrint.m_slotIndex = 0;
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1,1,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1,1,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1,1,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1,1,1));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 0,5300,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 0,5300,0));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2,1,0));
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,1,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,1,0));
            
            return bluePrint;
        }
        // World 1 level 3 uses slot 1 and is tracked at (0,0). It has 5300s at both top corners,
        // (0,0) and (4,0), with type 0 objects filling row 1 from x=0 to 4 and also placed at
        // (0,2), (1,2), (2,2) and from (0,3) to (2,3), all with fourth value 0.
        if (world == 1 && level == 3 && extraIndex == 0)
        {
        	 	CustomCreationDataObject bluePrint = new CustomCreationDataObject();
            bluePrint.m_mapWidth = 5;
            bluePrint.m_mapHeight = 5;
            
            
            bluePrint.m_trackingX = 0;
            bluePrint.m_trackingY = 0;
            
            bluePrint.m_slotIndex = 1;
            
               
            
            bluePrint.m_dataObjects = new List<PhysicsDataObject>();
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 0,5300,0));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(3, 1,0,0));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 2,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 2,0,0));
            
            // (4,1) and its 5300 at (4,0) are added after the row-2 entries, so the list order
            // does not follow the rows.
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 1,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(4, 0,5300,0));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 2,0,0));
            
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(0, 3,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(1, 3,0,0));
            bluePrint.m_dataObjects.Add(new PhysicsDataObject(2, 3,0,0));
            
            // The corner bindings match the demo 5300 layout: ControllerBtn2 on TAP and
            // ControllerBtn0 on UNTAP, at both (0,0) and (4,0).
            bluePrint.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,0,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn2",null,ControllerSystem.TAP,4,0));
            bluePrint.m_controllerPairs.Add(new ControllerSystem.ControllerPair("ControllerBtn0",null,ControllerSystem.UNTAP,4,0));
            
            return bluePrint;
        }
        else {return null;}
    }
}
