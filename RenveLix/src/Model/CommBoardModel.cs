/*
 * Rebuilds the IO address listing of a communication board, its modules and their submodules from
 * each level's VirtualSubmoduleItem.IoData, using a numbering scheme picked by the Protocol
 * string. The Modbus names get bit and register addresses, the load names get byte offsets with
 * bit positions, and tsn gets hexadecimal addresses per data width, capped at 254, plus a second
 * description list. Local counters run through the board's inputs and outputs, then each module in
 * Modules order, then that module's submodules, so an item's address depends on every item listed
 * before it. Entries are built in a temporary collection per level, stored on that level, and
 * copied upward. The board list ends up holding every entry, and a module list holds its own
 * entries and its submodules'. The method ends by sending an "UpdateList" message and raising
 * change notifications for both board lists.
 */
using System;
using System.Windows.Threading;
using System.Windows.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using Microsoft.Win32;
using GSDPro;
using GSDPro.DPRoject;
using GSDPro.LdptGsd;
using Newtonsoft.Json;
using AIOProject;
using Binding = System.Windows.Data.Binding;
using MahApps.Metro.Controls;
using System.Collections.ObjectModel;
using Blade_IO.Languages;
using RenveLix.Model;
using RenveLix.Modules;
using GalaSoft.MvvmLight.Messaging;

namespace RenveLix.Model
{
    /// <summary>
    /// 通讯板
    /// </summary>
    public partial class CommBoardModel : AioBoxbase
    { 
        /// <summary>
        /// 更新地址项
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateItemAddress()
        {
            // Running addresses shared by the board, every module and every submodule, so each
            // entry continues where the previous one stopped. The Modbus branch uses the bit and
            // register counters, both starting at 0.
            uint addressInput = 0, addressInputBit = 0, addressOutput = 0, addressOutputBit = 0;
            // Byte offsets for the virtual load channel branch. They start at 0 and run across the
            // board, modules and submodules.
            uint addressSlaveInput = 0, addressSlaveOutput = 0;
            // The CC-Link IE TSN branch keeps a separate counter for each data width: bit bytes,
            // words, double words and long words. Each starts at 1, and the branch lists addresses
            // only up to 254.
            uint addressInput1_254 = 1, addressOutput1_254 = 1, addressInput2 = 1, addressOutput2 = 1, addressInput4 = 1, addressOutput4 = 1, addressInput8 = 1, addressOutput8 = 1;
            // Area tags placed in the TSN entries. Bit inputs use "0" and bit outputs use "1".
            string inbs = "0";
            string outbs = "1";
            // The word, double-word and long-word areas use "i, " for inputs and "q, " for
            // outputs.
            string in2 = "i, ";
            string out2 = "q, ";
            // Each width has its own pair of tags, but all three pairs hold the same text, so the
            // width of an entry shows only in its type text: "Word", "DWord" or "LWord".
            string in4 = "i, ";
            string out4 = "q, ";
            string in8 = "i, ";
            string out8 = "q, ";
            // Both lists are emptied first. A protocol that matches no branch, or a null Protocol,
            // leaves them empty, and the refresh at the end still runs.
            AddressItems.Clear();
            // Only the tsn branch refills EDSAddressItems. After a Modbus or load rebuild it stays
            // empty on the board, and those branches leave the description lists of modules and
            // submodules as they were.
            EDSAddressItems.Clear();

            #region Modbus
            // The protocol name is compared in lower case, so any capitalisation of the three
            // Modbus names selects this branch.
            if (Protocol?.ToLower() == "modbus" || Protocol?.ToLower() == "modbus tcp" || Protocol?.ToLower() == "modbus rtu")
            {
                // The board's own data items are listed first, so they take the lowest addresses.
                if (VirtualSubmoduleItem?.IoData != null)
                {
                    // Board entries are collected in a new collection that replaces AddressItems
                    // once the board's inputs and outputs are done. Until then AddressItems is the
                    // instance cleared above.
                    ObservableCollection<AddressItem> tmpAddressItems = new ObservableCollection<AddressItem>();
                    // The input and output lists are each optional. A null list adds no entries
                    // and leaves its counters at 0, so the modules that follow start numbering
                    // from 0.
                    if (VirtualSubmoduleItem.IoData.Input != null)
                    {
                        // Items are numbered in list order. For example, a 1-byte bit item with
                        // three named bits at counter 0 gives entries 0, 1 and 2, and leaves the
                        // bit counter at 8 for the next item.
                        foreach (DataItemObject item in VirtualSubmoduleItem.IoData.Input)
                        {
                            // A bit-packed item takes one address per bit, DataItemDatalength * 8
                            // in all. Bits without a name still use up their address, which leaves
                            // a gap in the listing.
                            if (item.InBit)
                            {
                                // The loop runs DataItemDatalength * 8 times. A length of 0 adds
                                // nothing and leaves the counter where it was.
                                for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                {
                                    // If BitDataItem is empty, this board-level loop only advances
                                    // the counter and adds no entry.
                                    if (i < item.BitDataItem.Count)
                                    {
                                        // Each Modbus entry fills one of four address slots. Here
                                        // the fourth argument carries the input bit address, and
                                        // the three other slots are passed as null.
                                        tmpAddressItems.Add(new AddressItem(Guid, SlotNum + ":" + DisplayName, item.BitDataItem[i].Text, addressInput++, null, null, null));
                                    }
                                    else
                                    { addressInput++; }
                                }
                            }
                            else
                            {
                                // A non-bit item takes a register address. It uses the register
                                // counter, not the bit counter.
                                tmpAddressItems.Add(new AddressItem(Guid, SlotNum + ":" + DisplayName, item.Text, null, addressInputBit,
                                null, null));
                                // Advances by the item length halved and rounded up. A length of 3
                                // gives 1 + 1 = 2 registers, and a length of 4 gives 2.
                                addressInputBit += (uint)((int)(EnumTypeHelper.GetLength(item.DataType) / 2) + EnumTypeHelper.GetLength(item.DataType) % 2);
                            }
                        }
                    }

                    // Outputs are numbered after all inputs, with their own bit and register
                    // counters.
                    if (VirtualSubmoduleItem.IoData.Output != null)
                    {
                        // Output numbering starts again at 0 on its own counters, so an input and
                        // an output can carry the same number.
                        foreach (DataItemObject item in VirtualSubmoduleItem.IoData.Output)
                        {
                            // As with inputs, bit-packed items use the output bit counter, passed
                            // as the sixth argument. Other items use the output register counter,
                            // passed as the seventh.
                            if (item.InBit)
                            {
                                // For example, a 2-byte output item with 10 named bits starting at
                                // 0 lists addresses 0 to 9 and leaves the counter at 16.
                                for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                {
                                    // The bit index is compared with BitDataItem.Count, so only
                                    // the first Count bits get names. In a 1-byte item with 3
                                    // named bits, that gives 3 entries and 5 addresses used
                                    // without an entry.
                                    if (i < item.BitDataItem.Count)
                                    { tmpAddressItems.Add(new AddressItem(Guid, SlotNum + ":" + DisplayName, item.BitDataItem[i].Text, null, null, addressOutput++, null)); }
                                    else
                                    { addressOutput++; }
                                }
                            }
                            else
                            { tmpAddressItems.Add(new AddressItem(Guid, SlotNum + ":" + DisplayName, item.Text, null, null, null, addressOutputBit));
                              // Uses the same rounding as inputs: a length of 5 advances the
                              // output register counter by 3.
                              addressOutputBit += (uint)((int)(EnumTypeHelper.GetLength(item.DataType) / 2) + EnumTypeHelper.GetLength(item.DataType) % 2);
                            }
                        }
                    }
                    // Replaces the collection instance. Module and submodule entries are added to
                    // this new instance afterwards.
                    AddressItems = tmpAddressItems;
                }

                // Modules are walked in collection order, so reordering Modules shifts every later
                // address.
                foreach (ModuleModel module in Modules)
                {
                    // Cleared for every module, including ModuleID 1. That module then keeps an
                    // empty list and gets no addresses.
                    module.AddressItems.Clear();
                    // Any other ModuleID, including 0, is numbered.
                    if (module.ModuleID != 1)
                    {
                        // The module's entries are gathered on their own so that they can become
                        // the module's list and also be copied to the board list.
                        ObservableCollection<AddressItem> tmpModuleItems = new ObservableCollection<AddressItem>();

                        // A module without IO data adds no entries of its own, but its submodules
                        // are still processed below.
                        if (module.VirtualSubmoduleItem?.IoData != null)
                        {
                            // Module inputs continue the board's input counters rather than
                            // restarting, so the first module input follows the last board input.
                            if (module.VirtualSubmoduleItem.IoData.Input != null)
                            {
                                // For example, if the board used input bits 0 to 15 and registers
                                // 0 to 3, the module's first bit item starts at 16 and its first
                                // register item at 4.
                                foreach (DataItemObject item in module.VirtualSubmoduleItem.IoData.Input)
                                {
                                    if (item.InBit)
                                    {
                                        for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                        {
                                            // For a bit item with no named bits, one entry marks
                                            // the start address. The counter then jumps over all
                                            // the item's bits. A 2-byte item starting at 16 is
                                            // listed at 16, and the next item starts at 32.
                                            if (item.BitDataItem.Count == 0)
                                            {
                                                tmpModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName, item.Text, addressInput, null, null, null));
                                                addressInput += (uint)(item.DataItemDatalength * 8);
                                                // Leaves the loop after the single summary entry, so
                                                // the jump is applied only once.
                                                break;
                                            }
                                            else
                                            {
                                                // Named bits get consecutive addresses. Unnamed
                                                // trailing bits still advance the counter.
                                                if (i < item.BitDataItem.Count)
                                                {
                                                    // Each named bit takes the next address. A 1-byte
                                                    // item with 5 named bits starting at 16 lists 16 to
                                                    // 20 and leaves the counter at 24.
                                                    tmpModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName, item.BitDataItem[i].Text, addressInput++, null, null, null));
                                                }
                                                else
                                                { addressInput++; }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Register entries use the prefix slot:name, the same form
                                        // as the board's own entries, with the module's slot
                                        // number and display name.
                                        tmpModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName, item.Text, null, addressInputBit,
                                            null, null));
                                        // Uses the same register rounding as the board items.
                                        addressInputBit += (uint)((int)(EnumTypeHelper.GetLength(item.DataType) / 2) + EnumTypeHelper.GetLength(item.DataType) % 2);
                                    }
                                }
                            }
                            // Module outputs continue the board's output counters in the same way
                            // that module inputs continue the input counters.
                            if (module.VirtualSubmoduleItem.IoData.Output != null)
                            {
                                foreach (DataItemObject item in module.VirtualSubmoduleItem.IoData.Output)
                                {
                                    if (item.InBit)
                                    {
                                        // This loop ends in one of two ways. It breaks after the
                                        // summary entry when no bits are named, or it runs all
                                        // DataItemDatalength * 8 passes otherwise.
                                        for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                        {
                                            // Outputs without named bits follow the input case:
                                            // one summary entry, then a jump of DataItemDatalength
                                            // * 8.
                                            if (item.BitDataItem.Count == 0)
                                            {
                                                tmpModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName, item.Text, null, null, addressOutput, null));
                                                addressOutput += (uint)(item.DataItemDatalength * 8);
                                                break;
                                            }
                                            else
                                            {
                                                // With named bits, the counter goes up once on every
                                                // pass, named or not, so after the loop it has moved
                                                // by exactly DataItemDatalength * 8.
                                                if (i < item.BitDataItem.Count)
                                                { tmpModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName, item.BitDataItem[i].Text, null, null, addressOutput++, null)); }
                                                else
                                                { addressOutput++; }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Output register entries go in the seventh argument slot,
                                        // and the other three slots stay null.
                                        tmpModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName, item.Text, null, null, null, addressOutputBit));
                                        addressOutputBit += (uint)((int)(EnumTypeHelper.GetLength(item.DataType) / 2) + EnumTypeHelper.GetLength(item.DataType) % 2);
                                    }
                                }
                            }
                            // The module's own entries go into its own list first. Submodule
                            // entries are appended to that list afterwards.
                            module.AddressItems = tmpModuleItems;
                            // This copy runs before the submodule loop. module.AddressItems now
                            // refers to tmpModuleItems, and the submodule entries appended to it
                            // later would otherwise reach the board list a second time.
                            foreach (AddressItem item in tmpModuleItems)
                            { AddressItems.Add(item); }
                        }

                        // Submodules are numbered after their parent's own items and before the
                        // next module.
                        foreach (SubmoduleModel subModule in module.SubModules)
                        {
                            ObservableCollection<AddressItem> subTempModuleItems = new ObservableCollection<AddressItem>();
                            // A submodule whose IoData is null is skipped. Its AddressItems is not
                            // reassigned and keeps whatever it held before.
                            if (subModule.VirtualSubmoduleItem?.IoData != null)
                            {
                                // Submodule inputs take up the shared input counters where the
                                // parent module left off, and the next module carries on after the
                                // last submodule.
                                if (subModule.VirtualSubmoduleItem.IoData.Input != null)
                                {
                                    // Items are processed in list order within each submodule,
                                    // inputs before outputs.
                                    foreach (DataItemObject item in subModule.VirtualSubmoduleItem.IoData.Input)
                                    {
                                        if (item.InBit)
                                        {
                                            // For example, a 1-byte submodule bit item with no
                                            // named bits at address 40 gets one entry at 40, and
                                            // the next item starts at 48.
                                            for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                            {
                                                if (item.BitDataItem.Count == 0)
                                                {
                                                    // The entry name chains module and submodule as
                                                    // slot:name:slot:name.
                                                    subTempModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName, item.Text, addressInput, null, null, null));
                                                    addressInput += (uint)(item.DataItemDatalength * 8);
                                                    break;
                                                }
                                                else
                                                {
                                                    if (i < item.BitDataItem.Count)
                                                    { subTempModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName, item.BitDataItem[i].Text, addressInput++, null, null, null)); }
                                                    else
                                                    { addressInput++; }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Register entries use the same halving as the other
                                            // levels: a type length of 1 or 2 takes one register,
                                            // and a length of 8 takes four.
                                            subTempModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName, item.Text, null, addressInputBit,
                                                null, null));
                                            addressInputBit += (uint)((int)(EnumTypeHelper.GetLength(item.DataType) / 2) + EnumTypeHelper.GetLength(item.DataType) % 2);
                                        }
                                    }
                                }
                                // Submodule outputs continue the parent module's output counters
                                // in the same way.
                                if (subModule.VirtualSubmoduleItem.IoData.Output != null)
                                {
                                    foreach (DataItemObject item in subModule.VirtualSubmoduleItem.IoData.Output)
                                    {
                                        if (item.InBit)
                                        {
                                            for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                            {
                                                if (item.BitDataItem.Count == 0)
                                                {
                                                    subTempModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName, item.Text, null, null, addressOutput, null));
                                                    addressOutput += (uint)(item.DataItemDatalength * 8);
                                                    break;
                                                }
                                                else
                                                {
                                                    if (i < item.BitDataItem.Count)
                                                    {
                                                        // Named submodule output bits take consecutive
                                                        // addresses from the shared output bit counter.
                                                        subTempModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName, item.BitDataItem[i].Text, null, null, addressOutput++, null));
                                                    }
                                                    else
                                                    { addressOutput++; }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            subTempModuleItems.Add(new AddressItem(Guid, module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName, item.Text, null, null, null, addressOutputBit));
                                            addressOutputBit += (uint)((int)(EnumTypeHelper.GetLength(item.DataType) / 2) + EnumTypeHelper.GetLength(item.DataType) % 2);
                                        }
                                    }
                                }
                                // The submodule keeps its own list, and the same entries are also
                                // appended to the parent module's list and to the board list.
                                subModule.AddressItems = subTempModuleItems;
                                // Each entry goes into both lists in one pass, so a module's list
                                // ends with its submodules' entries in SubModules order.
                                foreach (AddressItem item in subTempModuleItems)
                                {
                                    AddressItems.Add(item);
                                    // If the module had no IoData, module.AddressItems is still
                                    // the instance cleared at the start of its turn, and the
                                    // submodule entries are appended to that instance.
                                    module.AddressItems.Add(item);
                                }
                            }
                        }
                    }
                }


            }
            #endregion

            #region Virtual IO
            else if (Protocol?.ToLower() == "load12" || Protocol?.ToLower() == "load34"
                || Protocol?.ToLower() == "load56" || Protocol?.ToLower() == "load78" || Protocol?.ToLower() == "loadp")
            {
                // Without board IoData, AddressItems stays the cleared instance, and the module
                // entries below are appended to it. The Modbus branch behaves the same way.
                if (VirtualSubmoduleItem?.IoData != null)
                {
                    ObservableCollection<AddressItem> tmpAddressItems = new ObservableCollection<AddressItem>();
                    // The entries in this branch pass 0 where the Modbus branch passes Guid.
                    string itemName = SlotNum + ":" + DisplayName;
                    // Input byte offsets start at 0. Bit items and whole items share one offset
                    // counter here, unlike the separate bit and register counters of the Modbus
                    // branch.
                    if (VirtualSubmoduleItem.IoData.Input != null)
                    {
                        // For example, a 4-byte non-bit item at offset 0 is listed at 0 with type
                        // text "4", and the next item starts at 4.
                        foreach (DataItemObject item in VirtualSubmoduleItem.IoData.Input)
                        {
                            // A bit item always advances the offset by its byte length, whether or
                            // not its bits are named.
                            if (item.InBit)
                            {
                                // Named bits are listed with their byte and their bit position.
                                // The item's offset still covers all its bytes, however many bits
                                // are named.
                                for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                {
                                    // The summary check runs on the first pass, so with an empty
                                    // BitDataItem the loop ends right there.
                                    if (item.BitDataItem.Count == 0)
                                    {
                                        // For a bit item with no named bits, one entry is added
                                        // with the byte length as its type text. The loop then
                                        // stops, and the offset advances after the loop.
                                        tmpAddressItems.Add(new AddressItem(0, itemName, item.Text, addressSlaveInput, null, item.DataItemDatalength.ToString(), 0));
                                        break;
                                    }
                                    // Bits beyond BitDataItem.Count are not listed. They still
                                    // take up their bytes, because the offset moves by the whole
                                    // length after the loop.
                                    if (i < item.BitDataItem.Count)
                                    {
                                        // Bit i lies in byte i / 8 at position i % 8. For an item
                                        // at offset 4, i = 11 gives byte 5, bit 3.
                                        tmpAddressItems.Add(new AddressItem(0, itemName, item.BitDataItem[i].Text, addressSlaveInput + (uint)i / 8, null, "Bit", (uint)i % 8));
                                    }
                                }
                                // Advances by bytes, not bits. A 2-byte bit item at offset 4 moves
                                // the offset to 6.
                                addressSlaveInput += (uint)item.DataItemDatalength;
                            }
                            else
                            {
                                // A non-bit item is listed once at its start byte, with its length
                                // as type text.
                                tmpAddressItems.Add(new AddressItem(0, itemName, item.Text, addressSlaveInput, null, item.DataItemDatalength.ToString(), 0));
                                // In this branch a non-bit item advances by DataItemDatalength,
                                // and EnumTypeHelper is not consulted.
                                addressSlaveInput += (uint)item.DataItemDatalength;
                            }
                        }
                    }
                    // Outputs use their own byte counter, which also starts at 0.
                    if (VirtualSubmoduleItem.IoData.Output != null)
                    {
                        // For example, a 1-byte bit output with 3 named bits at offset 2 gives
                        // entries at byte 2 with positions 0, 1 and 2, and then the offset becomes
                        // 3.
                        foreach (DataItemObject item in VirtualSubmoduleItem.IoData.Output)
                        {
                            if (item.InBit)
                            {
                                for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                {
                                    if (item.BitDataItem.Count == 0)
                                    {
                                        // Output entries carry their offset in the fifth argument
                                        // and null in the fourth, the reverse of inputs.
                                        tmpAddressItems.Add(new AddressItem(0, itemName, item.Text, null, addressSlaveOutput, item.DataItemDatalength.ToString(), 0));
                                        break;
                                    }
                                    // Only the first BitDataItem.Count bits get entries. Later
                                    // bits of the item are passed over without an entry.
                                    if (i < item.BitDataItem.Count)
                                    {
                                        tmpAddressItems.Add(new AddressItem(0, itemName, item.BitDataItem[i].Text, null, addressSlaveOutput + (uint)i / 8, "Bit", (uint)i % 8));
                                    }
                                }
                                addressSlaveOutput += (uint)item.DataItemDatalength;
                            }
                            else
                            {
                                tmpAddressItems.Add(new AddressItem(0, itemName, item.Text, null, addressSlaveOutput, item.DataItemDatalength.ToString(), 0));
                                addressSlaveOutput += (uint)item.DataItemDatalength;
                            }
                        }
                    }
                    // The board's own entries become AddressItems, and module entries are appended
                    // to this instance next.
                    AddressItems = tmpAddressItems;
                }

                // Module and submodule handling follows the Modbus branch: ModuleID 1 is skipped,
                // and submodules come after their module's own items.
                foreach (ModuleModel module in Modules)
                {
                    module.AddressItems.Clear();
                    // ModuleID 1 gets no entries, but its list was cleared just above.
                    if (module.ModuleID != 1)
                    {
                        ObservableCollection<AddressItem> tmpModuleItems = new ObservableCollection<AddressItem>();
                        // The module prefix is built once per module and shared by all of that
                        // module's entries.
                        string moduleName = module.SlotNum + ":" + module.DisplayName;

                        // A module without IoData adds no entries itself, but its submodules are
                        // still walked below.
                        if (module.VirtualSubmoduleItem?.IoData != null)
                        {
                            if (module.VirtualSubmoduleItem.IoData.Input != null)
                            {
                                // Module items continue the board's byte offsets. If the board
                                // used input bytes 0 to 5, the first module input starts at offset
                                // 6.
                                foreach (DataItemObject item in module.VirtualSubmoduleItem.IoData.Input)
                                {
                                    if (item.InBit)
                                    {
                                        for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                        {
                                            if (item.BitDataItem.Count == 0)
                                            {
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, item.Text, addressSlaveInput, null, item.DataItemDatalength.ToString(), 0));
                                                break;
                                            }
                                            if (i < item.BitDataItem.Count)
                                            {
                                                // Example of a bit position: with 16 named bits at
                                                // offset 6, bit 13 is listed at byte 7, position 5.
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, item.BitDataItem[i].Text, addressSlaveInput + (uint)i / 8, null, "Bit", (uint)i % 8));
                                            }
                                        }
                                        // The offset advances after the loop whether the loop
                                        // ended by break or ran all its passes.
                                        addressSlaveInput += (uint)item.DataItemDatalength;
                                    }
                                    else
                                    {
                                        tmpModuleItems.Add(new AddressItem(0, moduleName, item.Text, addressSlaveInput, null, item.DataItemDatalength.ToString(), 0));
                                        addressSlaveInput += (uint)item.DataItemDatalength;
                                    }
                                }
                            }
                            if (module.VirtualSubmoduleItem.IoData.Output != null)
                            {
                                // Module outputs continue the board's output byte offset.
                                foreach (DataItemObject item in module.VirtualSubmoduleItem.IoData.Output)
                                {
                                    if (item.InBit)
                                    {
                                        for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                        {
                                            if (item.BitDataItem.Count == 0)
                                            {
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, item.Text, null, addressSlaveOutput, item.DataItemDatalength.ToString(), 0));
                                                break;
                                            }
                                            if (i < item.BitDataItem.Count)
                                            {
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, item.BitDataItem[i].Text, null, addressSlaveOutput + (uint)i / 8, "Bit", (uint)i % 8));
                                            }
                                        }
                                        addressSlaveOutput += (uint)item.DataItemDatalength;
                                    }
                                    else
                                    {
                                        tmpModuleItems.Add(new AddressItem(0, moduleName, item.Text, null, addressSlaveOutput, item.DataItemDatalength.ToString(), 0));
                                        addressSlaveOutput += (uint)item.DataItemDatalength;
                                    }
                                }
                            }
                            // module.AddressItems now refers to tmpModuleItems, and submodule
                            // entries below extend this same instance.
                            module.AddressItems = tmpModuleItems;
                            // As in the Modbus branch, this copy must finish before the submodules
                            // are walked, so that submodule entries reach the board list only
                            // once.
                            foreach (AddressItem item in tmpModuleItems)
                            { AddressItems.Add(item); }
                        }

                        // Submodules are walked in SubModules order, and each one continues the
                        // byte offsets from where its module or the previous submodule stopped.
                        foreach (SubmoduleModel subModule in module.SubModules)
                        {
                            ObservableCollection<AddressItem> subTempModuleItems = new ObservableCollection<AddressItem>();
                            // The submodule name chains module and submodule as
                            // slot:name:slot:name.
                            string subName = module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName;
                            // If the submodule has no IoData, its AddressItems is not reassigned
                            // and keeps its earlier entries.
                            if (subModule.VirtualSubmoduleItem?.IoData != null)
                            {
                                if (subModule.VirtualSubmoduleItem.IoData.Input != null)
                                {
                                    // For example, if the module's inputs ended at offset 8, a
                                    // 2-byte non-bit submodule input is listed at 8 with type text
                                    // "2", and the offset moves to 10.
                                    foreach (DataItemObject item in subModule.VirtualSubmoduleItem.IoData.Input)
                                    {
                                        if (item.InBit)
                                        {
                                            for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                            {
                                                if (item.BitDataItem.Count == 0)
                                                {
                                                    subTempModuleItems.Add(new AddressItem(0, subName, item.Text, addressSlaveInput, null, item.DataItemDatalength.ToString(), 0));
                                                    break;
                                                }
                                                if (i < item.BitDataItem.Count)
                                                {
                                                    subTempModuleItems.Add(new AddressItem(0, subName, item.BitDataItem[i].Text, addressSlaveInput + (uint)i / 8, null, "Bit", (uint)i % 8));
                                                }
                                            }
                                            addressSlaveInput += (uint)item.DataItemDatalength;
                                        }
                                        else
                                        {
                                            subTempModuleItems.Add(new AddressItem(0, subName, item.Text, addressSlaveInput, null, item.DataItemDatalength.ToString(), 0));
                                            addressSlaveInput += (uint)item.DataItemDatalength;
                                        }
                                    }
                                }
                                if (subModule.VirtualSubmoduleItem.IoData.Output != null)
                                {
                                    // Submodule outputs use the shared output byte offset in the
                                    // same way.
                                    foreach (DataItemObject item in subModule.VirtualSubmoduleItem.IoData.Output)
                                    {
                                        if (item.InBit)
                                        {
                                            for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                            {
                                                if (item.BitDataItem.Count == 0)
                                                {
                                                    subTempModuleItems.Add(new AddressItem(0, subName, item.Text, null, addressSlaveOutput, item.DataItemDatalength.ToString(), 0));
                                                    break;
                                                }
                                                if (i < item.BitDataItem.Count)
                                                {
                                                    subTempModuleItems.Add(new AddressItem(0, subName, item.BitDataItem[i].Text, null, addressSlaveOutput + (uint)i / 8, "Bit", (uint)i % 8));
                                                }
                                            }
                                            // The output offset moves by whole bytes after the
                                            // loop, just as for inputs.
                                            addressSlaveOutput += (uint)item.DataItemDatalength;
                                        }
                                        else
                                        {
                                            subTempModuleItems.Add(new AddressItem(0, subName, item.Text, null, addressSlaveOutput, item.DataItemDatalength.ToString(), 0));
                                            addressSlaveOutput += (uint)item.DataItemDatalength;
                                        }
                                    }
                                }
                                // Submodule entries are appended to the submodule's list, the
                                // module's list and the board list, in that order.
                                subModule.AddressItems = subTempModuleItems;
                                // On the board list, submodule entries come after the module's own
                                // entries and before the next module's entries.
                                foreach (AddressItem item in subTempModuleItems)
                                {
                                    AddressItems.Add(item);
                                    module.AddressItems.Add(item);
                                }
                            }
                        }
                    }
                }
            
            }
            #endregion

            #region CC-Link IE TSN
            else if (Protocol?.ToLower() == "tsn")
            {
                // Without board IoData, both board lists stay as the cleared instances, and the
                // module entries below are added to those.
                if (VirtualSubmoduleItem?.IoData != null)
                {
                    // Two parallel collections are kept, one shown and one for descriptions. Most
                    // entries go into both, and the 254 limits and unnamed bits decide which
                    // entries go only into the description list.
                    ObservableCollection<AddressItem> tmpAddressItems = new ObservableCollection<AddressItem>();
                    ObservableCollection<AddressItem> tmpEDSAddressItems = new ObservableCollection<AddressItem>();
                    string itemName = SlotNum + ":" + DisplayName;
                    // The word, double-word and long-word counters count items, not bytes. Only
                    // the bit counter moves by byte length.
                    if (VirtualSubmoduleItem.IoData.Input != null)
                    {
                        // A non-bit item whose length is not 2, 4 or 8 matches none of the
                        // branches below. It gets no entry and advances no counter.
                        foreach (DataItemObject item in VirtualSubmoduleItem.IoData.Input)
                        {
                            // The description name uses EnglishName and EDSText, not DisplayName
                            // and Text.
                            string edsName = SlotNum + ":" + EnglishName + ":" + item.EDSText;
                            if (item.InBit)
                            {
                                // The loop makes one pass per bit of the item, DataItemDatalength
                                // * 8 passes in all, unless a break ends it early.
                                for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                {
                                    // Summary entries are added on the first pass, so their bit
                                    // position, (uint)i % 8, is always 0.
                                    if (item.BitDataItem.Count == 0)
                                    {
                                        // At board level, the summary entry is shown only while
                                        // the bit-byte counter is at most 254. It is added to the
                                        // description list in every case.
                                        if (addressInput1_254 <= 254)
                                        {
                                            // Hex with four digits: an address of 10 prints as
                                            // 0x000A.
                                            tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, inbs, "0x" + addressInput1_254.ToString("X4"), "Bit", (uint)i % 8));
                                        }
                                        tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, inbs, "0x" + addressInput1_254.ToString("X4"), "Bit", (uint)i % 8));
                                        break;
                                    }
                                    // At board level there is no else branch for inputs, so
                                    // trailing bits beyond BitDataItem.Count appear in neither
                                    // list.
                                    if (i < item.BitDataItem.Count)
                                    {
                                        if (addressInput1_254 <= 254)
                                        {
                                            // The byte address of bit i is the counter plus i / 8.
                                            // At counter 3, i = 9 gives 0x0004.
                                            tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.BitDataItem[i].Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                            // The limit is tested on the item's start counter, not
                                            // on the byte that holds bit i. An item starting at
                                            // 254 with 2 bytes and 16 named bits lists bits 8 to
                                            // 15 at 0x00FF in both lists, and the counter then
                                            // reaches 256.
                                            tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.BitDataItem[i].Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                        }
                                        else
                                        {
                                            // Past 254, the first named bit goes only into the
                                            // description list under the item text, and the rest
                                            // of the item is not listed.
                                            tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                            // This break also passes over the item's later named
                                            // bits, but the counter still moves by the full length
                                            // after the loop.
                                            break;
                                        }
                                    }
                                }
                                // The bit-byte counter advances by the item's byte length even
                                // past 254, so later bit items also fall outside the shown range.
                                addressInput1_254 += (uint)item.DataItemDatalength;
                            }
                            else if (item.DataItemDatalength == 2)
                            {
                                // Each width has its own counter, which advances by one per item.
                                // Two word items are 0x0001 and 0x0002, whatever items lie between
                                // them.
                                if (addressInput2 <= 254)
                                {
                                    // Example: with no earlier word inputs, the first 2-byte input
                                    // is listed with tag "i, " at 0x0001 and type "Word".
                                    tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, in2, "0x" + addressInput2.ToString("X4"), "Word", 0));
                                    tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, in2, "0x" + addressInput2.ToString("X4"), "Word", 0));
                                    // Once a counter passes 254 it stops, and further items of
                                    // that width are left out of both lists.
                                    addressInput2 += 1;
                                }
                            }
                            else if (item.DataItemDatalength == 4)
                            {
                                // Double words follow the same rule on their own counter, which
                                // also starts at 0x0001.
                                if (addressInput4 <= 254)
                                {
                                    tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, in4, "0x" + addressInput4.ToString("X4"), "DWord", 0));
                                    tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, in4, "0x" + addressInput4.ToString("X4"), "DWord", 0));
                                    addressInput4 += 1;
                                }
                            }
                            else if (item.DataItemDatalength == 8 && addressInput8 <= 254)
                            { 
                                // In the length-8 case the counter is tested in the condition
                                // itself. An 8-byte item past 254 matches no branch and is left
                                // out of both lists, just as with the other widths.
                                tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, in8, "0x" + addressInput8.ToString("X4"), "LWord", 0));
                                tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, in8, "0x" + addressInput8.ToString("X4"), "LWord", 0));
                                addressInput8 += 1;
                            }
                        }
                    }
                    // Outputs use their own counters, which also start at 1, with area tags "1"
                    // and "q, ".
                    if (VirtualSubmoduleItem.IoData.Output != null)
                    {
                        foreach (DataItemObject item in VirtualSubmoduleItem.IoData.Output)
                        {
                            string edsName = SlotNum + ":" + EnglishName + ":" + item.EDSText;
                            if (item.InBit)
                            {
                                for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                {
                                    if (item.BitDataItem.Count == 0)
                                    {
                                        // For outputs, once the bit-byte counter is past 254,
                                        // neither list receives an entry for that item.
                                        if (addressOutput1_254 > 254)
                                        {
                                            break;
                                        }
                                        // Board output summaries use the type "Bit", like board
                                        // input summaries. Module and submodule summaries use
                                        // "Byte".
                                        tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, outbs, "0x" + addressOutput1_254.ToString("X4"), "Bit", (uint)i % 8));
                                        tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, outbs, "0x" + addressOutput1_254.ToString("X4"), "Bit", (uint)i % 8));
                                        break;
                                    }
                                    if (i < item.BitDataItem.Count)
                                    {
                                        // When BitDataItem is not empty, bit 0 is always a named
                                        // bit. This break therefore fires on the first pass
                                        // whenever the counter is past 254, and the unnamed bits
                                        // are never reached.
                                        if (addressOutput1_254 > 254)
                                        {
                                            break;
                                        }
                                        // Example of a byte address: an output counter of 5 and
                                        // bit 12 give 0x0006 with bit position 4.
                                        tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.BitDataItem[i].Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                        tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.BitDataItem[i].Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                    }
                                    else
                                    {
                                        // Unnamed output bits appear only in the description list,
                                        // under the item text.
                                        tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                    }
                                }
                                // Advances by the byte length in every case, including after an
                                // early exit from the loop.
                                addressOutput1_254 += (uint)item.DataItemDatalength;
                            }
                            else if (item.DataItemDatalength == 2)
                            {
                                // Word outputs start at 0x0001. After the 254th is listed at
                                // 0x00FE, the counter stands at 255 and stays there, and later
                                // word outputs are dropped.
                                if (addressOutput2 <= 254)
                                {
                                    tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, out2, "0x" + addressOutput2.ToString("X4"), "Word", 0));
                                    tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, out2, "0x" + addressOutput2.ToString("X4"), "Word", 0));
                                    addressOutput2 += 1;
                                }
                            }
                            else if (item.DataItemDatalength == 4)
                            {
                                if (addressOutput4 <= 254)
                                {
                                    tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, out4, "0x" + addressOutput4.ToString("X4"), "DWord", 0));
                                    tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, out4, "0x" + addressOutput4.ToString("X4"), "DWord", 0));
                                    addressOutput4 += 1;
                                }
                            }
                            else if (item.DataItemDatalength == 8 && addressOutput8 <= 254)
                            {
                                tmpAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, out8, "0x" + addressOutput8.ToString("X4"), "LWord", 0));
                                tmpEDSAddressItems.Add(new AddressItem(0, itemName, edsName, item.Text, out8, "0x" + addressOutput8.ToString("X4"), "LWord", 0));
                                addressOutput8 += 1;
                            }
                        }
                    }
                    // Both board lists are replaced by new instances. Module and submodule entries
                    // are then appended to them.
                    AddressItems = tmpAddressItems;
                    EDSAddressItems = tmpEDSAddressItems;
                }

                // Modules continue all eight TSN counters from the board, in Modules order.
                foreach (ModuleModel module in Modules)
                {
                    // Both module lists are cleared for every module, so a module with ModuleID 1
                    // ends up with two empty lists.
                    module.AddressItems.Clear();
                    module.EDSAddressItems.Clear();
                    // ModuleID 1 is skipped here too.
                    if (module.ModuleID != 1)
                    {
                        ObservableCollection<AddressItem> tmpModuleItems = new ObservableCollection<AddressItem>();
                        ObservableCollection<AddressItem> tmpEDSModuleItems = new ObservableCollection<AddressItem>();
                        // The display name uses DisplayName. The description name, built per item
                        // below, uses EnglishName and EDSText.
                        string moduleName = module.SlotNum + ":" + module.DisplayName;
                        // Without module IoData, the module's lists stay empty until submodule
                        // entries are appended to them.
                        if (module.VirtualSubmoduleItem?.IoData != null)
                        {
                            if (module.VirtualSubmoduleItem.IoData.Input != null)
                            {
                                // Module inputs pick up every input counter where the board left
                                // it. For example, after two board word inputs, the module's first
                                // word input is 0x0003.
                                foreach (DataItemObject item in module.VirtualSubmoduleItem.IoData.Input)
                                {
                                    string edsName = module.SlotNum + ":" + module.EnglishName + ":" + item.EDSText;
                                    if (item.InBit)
                                    {
                                        for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                        {
                                            // For a module bit item with no named bits, one entry
                                            // of type "Byte" is added to both lists, unless the
                                            // counter is past 254.
                                            if (item.BitDataItem.Count == 0)
                                            {
                                                // Past 254, module summaries are dropped from both
                                                // lists, whereas the board's input summary still
                                                // went into the description list.
                                                if (addressInput1_254 > 254)
                                                {
                                                    break;
                                                }
                                                // Example: a 1-byte input with no named bits at
                                                // counter 12 gives one "Byte" entry at 0x000C, bit
                                                // 0, and the counter becomes 13.
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, inbs, "0x" + addressInput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, inbs, "0x" + addressInput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                break;
                                            }
                                            if (i < item.BitDataItem.Count)
                                            {
                                                // Module bits past 254 are dropped from both lists,
                                                // unlike the board-level input bits.
                                                if (addressInput1_254 > 254)
                                                {
                                                    break;
                                                }
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.BitDataItem[i].Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.BitDataItem[i].Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                            }
                                            else
                                            {
                                                // Unnamed bits at module level go only into the
                                                // description list.
                                                tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                            }
                                        }
                                        // The shared bit-byte counter keeps advancing, so every
                                        // later module starts after this item.
                                        addressInput1_254 += (uint)item.DataItemDatalength;
                                    }
                                    else if (item.DataItemDatalength == 2)
                                    {
                                        // Word, double-word and long-word counters are shared with
                                        // the board and with submodules, so numbering continues
                                        // across levels.
                                        if (addressInput2 <= 254)
                                        {
                                            tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, in2, "0x" + addressInput2.ToString("X4"), "Word", 0));
                                            tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, in2, "0x" + addressInput2.ToString("X4"), "Word", 0));
                                            addressInput2 += 1;
                                        }
                                    }
                                    else if (item.DataItemDatalength == 4)
                                    {
                                        if (addressInput4 <= 254)
                                        {
                                            tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, in4, "0x" + addressInput4.ToString("X4"), "DWord", 0));
                                            tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, in4, "0x" + addressInput4.ToString("X4"), "DWord", 0));
                                            addressInput4 += 1;
                                        }
                                    }
                                    else if (item.DataItemDatalength == 8 && addressInput8 <= 254)
                                    {
                                        tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, in8, "0x" + addressInput8.ToString("X4"), "LWord", 0));
                                        tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, in8, "0x" + addressInput8.ToString("X4"), "LWord", 0));
                                        addressInput8 += 1;
                                    }
                                }
                            }
                            // Module outputs follow the same rules as module inputs, using the
                            // output counters.
                            if (module.VirtualSubmoduleItem.IoData.Output != null)
                            {
                                foreach (DataItemObject item in module.VirtualSubmoduleItem.IoData.Output)
                                {
                                    string edsName = module.SlotNum + ":" + module.EnglishName + ":" + item.EDSText;
                                    if (item.InBit)
                                    {
                                        for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                        {
                                            if (item.BitDataItem.Count == 0)
                                            {
                                                if (addressOutput1_254 > 254)
                                                {
                                                    break;
                                                }
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, outbs, "0x" + addressOutput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, outbs, "0x" + addressOutput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                break;
                                            }
                                            if (i < item.BitDataItem.Count)
                                            {
                                                if (addressOutput1_254 > 254)
                                                {
                                                    break;
                                                }
                                                tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.BitDataItem[i].Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.BitDataItem[i].Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                            }
                                            else
                                            {
                                                // Unnamed output bits are listed only in the
                                                // description list, each under the item's Text with
                                                // its own byte and bit. A 1-byte item with 3 named
                                                // bits at 0x0002 adds bits 3 to 7 there, all at
                                                // 0x0002.
                                                tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                            }
                                        }
                                        addressOutput1_254 += (uint)item.DataItemDatalength;
                                    }
                                    else if (item.DataItemDatalength == 2)
                                    {
                                        if (addressOutput2 <= 254)
                                        {
                                            tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, out2, "0x" + addressOutput2.ToString("X4"), "Word", 0));
                                            tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, out2, "0x" + addressOutput2.ToString("X4"), "Word", 0));
                                            addressOutput2 += 1;
                                        }
                                    }
                                    else if (item.DataItemDatalength == 4)
                                    {
                                        if (addressOutput4 <= 254)
                                        {
                                            tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, out4, "0x" + addressOutput4.ToString("X4"), "DWord", 0));
                                            tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, out4, "0x" + addressOutput4.ToString("X4"), "DWord", 0));
                                            addressOutput4 += 1;
                                        }
                                    }
                                    else if (item.DataItemDatalength == 8 && addressOutput8 <= 254)
                                    {
                                        tmpModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, out8, "0x" + addressOutput8.ToString("X4"), "LWord", 0));
                                        tmpEDSModuleItems.Add(new AddressItem(0, moduleName, edsName, item.Text, out8, "0x" + addressOutput8.ToString("X4"), "LWord", 0));
                                        addressOutput8 += 1;
                                    }
                                }
                            }
                            // The module's own lists are set here. Submodule entries are appended
                            // to them below.
                            module.AddressItems = tmpModuleItems;
                            // module.EDSAddressItems is replaced only when the module has IoData.
                            // Otherwise it stays the list cleared above.
                            module.EDSAddressItems = tmpEDSModuleItems;
                            // Module entries follow the board entries in both board lists.
                            foreach (AddressItem item in tmpModuleItems)
                            { AddressItems.Add(item); }
                            // The display copy and the description copy run separately. Each board
                            // list keeps its own order: board entries, then this module's entries,
                            // then its submodules' entries.
                            foreach (AddressItem item in tmpEDSModuleItems)
                            { EDSAddressItems.Add(item); }
                        }

                        // Submodules continue all TSN counters from their parent module before the
                        // next module starts.
                        foreach (SubmoduleModel subModule in module.SubModules)
                        {
                            ObservableCollection<AddressItem> subTempModuleItems = new ObservableCollection<AddressItem>();
                            ObservableCollection<AddressItem> subTempEDSModuleItems = new ObservableCollection<AddressItem>();
                            // Display names chain DisplayName values, and description names chain
                            // EnglishName values.
                            string subName = module.SlotNum + ":" + module.DisplayName + ":" + subModule.SlotNum + ":" + subModule.DisplayName;
                            // A submodule without IO data adds nothing, and its lists keep their
                            // previous contents.
                            if (subModule.VirtualSubmoduleItem?.IoData != null)
                            {
                                if (subModule.VirtualSubmoduleItem.IoData.Input != null)
                                {
                                    foreach (DataItemObject item in subModule.VirtualSubmoduleItem.IoData.Input)
                                    {
                                        // The description name chains module and submodule English
                                        // names with the item's EDSText.
                                        string edsName = module.SlotNum + ":" + module.EnglishName + ":" + subModule.SlotNum + ":" + subModule.EnglishName + ":" + item.EDSText;
                                        if (item.InBit)
                                        {
                                            for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                            {
                                                if (item.BitDataItem.Count == 0)
                                                {
                                                    // Submodule bit items follow the module rules. Past
                                                    // 254 nothing is listed, but the counter still
                                                    // advances after the loop.
                                                    if (addressInput1_254 > 254)
                                                    {
                                                        break;
                                                    }
                                                    subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, inbs, "0x" + addressInput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                    subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, inbs, "0x" + addressInput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                    break;
                                                }
                                                if (i < item.BitDataItem.Count)
                                                {
                                                    if (addressInput1_254 > 254)
                                                    {
                                                        break;
                                                    }
                                                    subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.BitDataItem[i].Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                    subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.BitDataItem[i].Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                }
                                                else
                                                {
                                                    subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, inbs, "0x" + (addressInput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                }
                                            }
                                            addressInput1_254 += (uint)item.DataItemDatalength;
                                        }
                                        else if (item.DataItemDatalength == 2)
                                        {
                                            // Example of a shared word counter: if the board and
                                            // the module used 0x0001 to 0x0003 for word inputs,
                                            // this submodule's first word input is 0x0004.
                                            if (addressInput2 <= 254)
                                            {
                                                subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, in2, "0x" + addressInput2.ToString("X4"), "Word", 0));
                                                subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, in2, "0x" + addressInput2.ToString("X4"), "Word", 0));
                                                addressInput2 += 1;
                                            }
                                        }
                                        else if (item.DataItemDatalength == 4)
                                        {
                                            if (addressInput4 <= 254)
                                            {
                                                subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, in4, "0x" + addressInput4.ToString("X4"), "DWord", 0));
                                                subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, in4, "0x" + addressInput4.ToString("X4"), "DWord", 0));
                                                addressInput4 += 1;
                                            }
                                        }
                                        else if (item.DataItemDatalength == 8 && addressInput8 <= 254)
                                        {
                                            subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, in8, "0x" + addressInput8.ToString("X4"), "LWord", 0));
                                            subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, in8, "0x" + addressInput8.ToString("X4"), "LWord", 0));
                                            addressInput8 += 1;
                                        }
                                    }
                                }
                                // Submodule outputs continue the parent module's output counters.
                                if (subModule.VirtualSubmoduleItem.IoData.Output != null)
                                {
                                    foreach (DataItemObject item in subModule.VirtualSubmoduleItem.IoData.Output)
                                    {
                                        string edsName = module.SlotNum + ":" + module.EnglishName + ":" + subModule.SlotNum + ":" + subModule.EnglishName + ":" + item.EDSText;
                                        if (item.InBit)
                                        {
                                            for (int i = 0; i < item.DataItemDatalength * 8; i++)
                                            {
                                                if (item.BitDataItem.Count == 0)
                                                {
                                                    if (addressOutput1_254 > 254)
                                                    {
                                                        break;
                                                    }
                                                    subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, outbs, "0x" + addressOutput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                    subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, outbs, "0x" + addressOutput1_254.ToString("X4"), "Byte", (uint)i % 8));
                                                    break;
                                                }
                                                if (i < item.BitDataItem.Count)
                                                {
                                                    if (addressOutput1_254 > 254)
                                                    {
                                                        break;
                                                    }
                                                    subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.BitDataItem[i].Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                    subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.BitDataItem[i].Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                }
                                                else
                                                {
                                                    subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, outbs, "0x" + (addressOutput1_254 + i / 8).ToString("X4"), "Bit", (uint)i % 8));
                                                }
                                            }
                                            addressOutput1_254 += (uint)item.DataItemDatalength;
                                        }
                                        else if (item.DataItemDatalength == 2)
                                        {
                                            if (addressOutput2 <= 254)
                                            {
                                                subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, out2, "0x" + addressOutput2.ToString("X4"), "Word", 0));
                                                subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, out2, "0x" + addressOutput2.ToString("X4"), "Word", 0));
                                                addressOutput2 += 1;
                                            }
                                        }
                                        else if (item.DataItemDatalength == 4)
                                        {
                                            if (addressOutput4 <= 254)
                                            {
                                                subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, out4, "0x" + addressOutput4.ToString("X4"), "DWord", 0));
                                                subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, out4, "0x" + addressOutput4.ToString("X4"), "DWord", 0));
                                                addressOutput4 += 1;
                                            }
                                        }
                                        else if (item.DataItemDatalength == 8 && addressOutput8 <= 254)
                                        {
                                            subTempModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, out8, "0x" + addressOutput8.ToString("X4"), "LWord", 0));
                                            subTempEDSModuleItems.Add(new AddressItem(0, subName, edsName, item.Text, out8, "0x" + addressOutput8.ToString("X4"), "LWord", 0));
                                            addressOutput8 += 1;
                                        }
                                    }
                                }
                                // Submodule entries go into the submodule, the parent module and
                                // the board lists, in both the displayed and the description sets.
                                subModule.AddressItems = subTempModuleItems;
                                subModule.EDSAddressItems = subTempEDSModuleItems;
                                // Display entries go to the board list and the module list in one
                                // pass.
                                foreach (AddressItem item in subTempModuleItems)
                                {
                                    AddressItems.Add(item);
                                    module.AddressItems.Add(item);
                                }
                                // Description entries are copied in their own pass, so
                                // module.EDSAddressItems receives them even if the module itself
                                // had no IoData.
                                foreach (AddressItem item in subTempEDSModuleItems)
                                {
                                    EDSAddressItems.Add(item);
                                    module.EDSAddressItems.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            
            // Notifies listeners registered under the "UpdateList" token. The message text is
            // empty and only signals the refresh.
            Messenger.Default.Send<string>("", "UpdateList");
            // Raised explicitly because the collections may have been replaced with new instances
            // rather than changed in place.
            RaisePropertyChanged(() => AddressItems);
            // Both notifications are raised in every branch. That includes the case where Protocol
            // matched no branch or was null and the lists were only cleared.
            RaisePropertyChanged(() => EDSAddressItems);
        }
    }
}
