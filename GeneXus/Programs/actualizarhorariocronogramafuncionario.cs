using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using System;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class actualizarhorariocronogramafuncionario : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates and owns its own context and data stores, so IsMain is true and
      /// cleanup also closes the connections.
      /// </summary>
      public actualizarhorariocronogramafuncionario( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context and leaves IsMain false, so cleanup commits but
      /// leaves the caller's connections open.
      /// </summary>
      public actualizarhorariocronogramafuncionario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Runs synchronously on this instance. initialize must come before executePrivate because it
      /// creates pr_default and the fetch buffers the cursors fill.
      /// </summary>
      public void execute( string aP0_Gx_mode ,
                           long aP1_PLiCorrel ,
                           int aP2_FunId ,
                           DateTime aP3_PLiFecInicio ,
                           DateTime aP4_PLiFecFin ,
                           short aP5_TLicHMId )
      {
         this.Gx_mode = aP0_Gx_mode;
         this.AV18PLiCorrel = aP1_PLiCorrel;
         this.AV29FunId = aP2_FunId;
         this.AV20PLiFecInicio = aP3_PLiFecInicio;
         this.AV19PLiFecFin = aP4_PLiFecFin;
         this.AV22TLicHMId = aP5_TLicHMId;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the work on a thread-pool thread. It uses a fresh instance with its own context,
      /// configured from this one through SetSubmitInitialConfig, so the caller's fields and
      /// connections are not shared with the background run.
      /// </summary>
      public void executeSubmit( string aP0_Gx_mode ,
                                 long aP1_PLiCorrel ,
                                 int aP2_FunId ,
                                 DateTime aP3_PLiFecInicio ,
                                 DateTime aP4_PLiFecFin ,
                                 short aP5_TLicHMId )
      {
         actualizarhorariocronogramafuncionario objactualizarhorariocronogramafuncionario;
         objactualizarhorariocronogramafuncionario = new actualizarhorariocronogramafuncionario();
         objactualizarhorariocronogramafuncionario.Gx_mode = aP0_Gx_mode;
         objactualizarhorariocronogramafuncionario.AV18PLiCorrel = aP1_PLiCorrel;
         objactualizarhorariocronogramafuncionario.AV29FunId = aP2_FunId;
         objactualizarhorariocronogramafuncionario.AV20PLiFecInicio = aP3_PLiFecInicio;
         objactualizarhorariocronogramafuncionario.AV19PLiFecFin = aP4_PLiFecFin;
         objactualizarhorariocronogramafuncionario.AV22TLicHMId = aP5_TLicHMId;
         objactualizarhorariocronogramafuncionario.context.SetSubmitInitialConfig(context);
         objactualizarhorariocronogramafuncionario.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objactualizarhorariocronogramafuncionario) ;
      }

      /// <summary>
      /// Thread-pool callback for executeSubmit. It logs any exception to the event log under
      /// "PlanCapacitacion" and then rethrows it unchanged.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((actualizarhorariocronogramafuncionario) stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Copy of the employee id, because pgrabacronograma takes it by ref. Any change the
         // callee makes then stays out of AV29FunId, which the link cursor uses later.
         AV33AuxFunId = AV29FunId;
         AV32i_Fecha = AV20PLiFecInicio;
         // The comparison ignores the time of day, so both ends are inclusive. Example: start on
         // the 3rd at 15:00 and end on the 5th at 08:00 gives three calls (3rd, 4th, 5th). If the
         // end falls before the start, the loop makes no calls.
         while ( DateTimeUtil.ResetTime ( AV32i_Fecha ) <= DateTimeUtil.ResetTime ( AV19PLiFecFin ) )
         {
            // These by-ref arguments are reset on every pass, so a value the callee wrote back on
            // one day does not leak into the next day's call.
            GXt_char1 = "C";
            GXt_int2 = 1;
            GXt_char3 = "";
            GXt_int4 = 0;
            GXt_decimal5 = (decimal)(0);
            GXt_decimal6 = (decimal)(0);
            GXt_decimal7 = (decimal)(0);
            GXt_decimal8 = (decimal)(0);
            GXt_decimal9 = (decimal)(0);
            GXt_char10 = "";
            new pgrabacronograma(context ).execute( ref  GXt_char1, ref  AV32i_Fecha, ref  AV33AuxFunId, ref  GXt_int2, ref  GXt_char3, ref  GXt_int4, ref  GXt_decimal5, ref  GXt_decimal6, ref  GXt_decimal7, ref  GXt_decimal8, ref  GXt_decimal9, ref  GXt_char10) ;
            // The date is passed by ref, so the step of one day starts from whatever value
            // pgrabacronograma leaves in AV32i_Fecha.
            AV32i_Fecha = DateTimeUtil.DAdd( AV32i_Fecha, 1);
         }
         // Unlink pass. It runs for every mode except "INS", so in "UPD" it clears the old links
         // before the link pass below sets the new ones.
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor P00B92 */
            pr_default.dynParam(0, new Object[]{ new Object[]{
                                                 Gx_mode ,
                                                 A378CroFecha ,
                                                 AV20PLiFecInicio ,
                                                 AV19PLiFecFin ,
                                                 A379CroFunId ,
                                                 AV18PLiCorrel ,
                                                 A1502CroPLiCorr } ,
                                                 new int[]{
                                                 8, 8, 8, 3, 4, 4, 10
                                                 }
            });
            // Both range bounds are bound twice because the cursor statement takes five positional
            // values in this order: correlative, start, end, start, end.
            pr_default.execute(0, new Object[] {AV18PLiCorrel, AV20PLiFecInicio, AV19PLiFecFin, AV20PLiFecInicio, AV19PLiFecFin});
            // A status of 101 marks the end of the cursor. Each fetch overwrites the one-element
            // P00B92_* buffers, which are then copied into the shared row fields.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1502CroPLiCorr = P00B92_A1502CroPLiCorr[0];
               n1502CroPLiCorr = P00B92_n1502CroPLiCorr[0];
               A379CroFunId = P00B92_A379CroFunId[0];
               A378CroFecha = P00B92_A378CroFecha[0];
               A1104CroNroJorn = P00B92_A1104CroNroJorn[0];
               A385HMId = P00B92_A385HMId[0];
               n385HMId = P00B92_n385HMId[0];
               A386HMDesc = P00B92_A386HMDesc[0];
               A387CroHsExtra = P00B92_A387CroHsExtra[0];
               n387CroHsExtra = P00B92_n387CroHsExtra[0];
               A388CroHIng1 = P00B92_A388CroHIng1[0];
               n388CroHIng1 = P00B92_n388CroHIng1[0];
               A389CroHSal1 = P00B92_A389CroHSal1[0];
               n389CroHSal1 = P00B92_n389CroHSal1[0];
               A390CroHIng2 = P00B92_A390CroHIng2[0];
               n390CroHIng2 = P00B92_n390CroHIng2[0];
               A391CroHSal2 = P00B92_A391CroHSal2[0];
               n391CroHSal2 = P00B92_n391CroHSal2[0];
               A383CroGHId = P00B92_A383CroGHId[0];
               A386HMDesc = P00B92_A386HMDesc[0];
               // Looks up the schedule that applies to this employee, date and shift, ignoring the
               // leave. "S" in AV16Encontro means a schedule was found.
               new pleecronograma(context ).execute(  A379CroFunId,  "",  A378CroFecha, 1,  A1104CroNroJorn, out  AV21SDTCronograma, out  AV16Encontro) ;
               if ( StringUtil.StrCmp(AV16Encontro, "S") == 0 )
               {
                  // Snapshot of the row's current values, taken before they are overwritten, so
                  // the audit text can show each before-and-after pair.
                  AV17AHMId = A385HMId;
                  AV23AHMDesc = A386HMDesc;
                  AV15ACroHsExtras = A387CroHsExtra;
                  AV12ACroHIng1 = A388CroHIng1;
                  AV14ACroHSal1 = A389CroHSal1;
                  AV13ACroHIng2 = A390CroHIng2;
                  AV8ACroHSal2 = A391CroHSal2;
                  // Stores 0 rather than null for the correlative, because the null flag is also
                  // cleared.
                  A1502CroPLiCorr = 0;
                  n1502CroPLiCorr = false;
                  // A schedule id of 0 from the lookup is kept as 0, and the audit shows it as
                  // "Nulo"; otherwise the id and description come from the looked-up schedule.
                  if ( 0 == AV21SDTCronograma.gxTpr_Hmid )
                  {
                     A385HMId = 0;
                     n385HMId = false;
                     AV30HMDesc = "Nulo";
                  }
                  else
                  {
                     A385HMId = AV21SDTCronograma.gxTpr_Hmid;
                     n385HMId = false;
                     AV30HMDesc = AV21SDTCronograma.gxTpr_Hmdesc;
                  }
                  A387CroHsExtra = AV21SDTCronograma.gxTpr_Hmhsextrasaut;
                  n387CroHsExtra = false;
                  A388CroHIng1 = AV21SDTCronograma.gxTpr_Hmhing1;
                  n388CroHIng1 = false;
                  A389CroHSal1 = AV21SDTCronograma.gxTpr_Hmhsal1;
                  n389CroHSal1 = false;
                  A390CroHIng2 = AV21SDTCronograma.gxTpr_Hmhing2;
                  n390CroHIng2 = false;
                  A391CroHSal2 = AV21SDTCronograma.gxTpr_Hmhsal2;
                  n391CroHSal2 = false;
                  // "UPD" gets the wording about modified leave days; any other mode reaching this
                  // pass gets the wording about a deleted leave.
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     AV10AudDescripcion = "Por modificación de días de días de licencia se desvinculó horario de licencia en cronograma de funcionario, fecha = " + StringUtil.Trim( context.localUtil.DToC( A378CroFecha, 2, "/")) + ", jornada = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1104CroNroJorn), 1, 0));
                  }
                  else
                  {
                     AV10AudDescripcion = "Por eliminación de licencia se desvinculó horario de licencia en cronograma de funcionario, fecha = " + StringUtil.Trim( context.localUtil.DToC( A378CroFecha, 2, "/")) + ", jornada = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1104CroNroJorn), 1, 0));
                  }
                  // Only changed fields are appended. Ids are formatted with width 4 and no
                  // decimals, so id 12 reads "12" after trimming. The old description comes from
                  // the joined row as read.
                  if ( AV17AHMId != A385HMId )
                  {
                     AV10AudDescripcion += ", horario anterior = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV17AHMId), 4, 0)) + "-" + StringUtil.Trim( AV23AHMDesc) + ", horario actual = " + StringUtil.Trim( StringUtil.Str( (decimal)(A385HMId), 4, 0)) + "-" + StringUtil.Trim( AV30HMDesc);
                  }
                  if ( AV15ACroHsExtras != A387CroHsExtra )
                  {
                     // Hours use width 5 with 2 decimals, so 8.5 becomes " 8.50" and is trimmed to
                     // "8.50".
                     AV10AudDescripcion += ", horas extras anterior = " + StringUtil.Trim( StringUtil.Str( AV15ACroHsExtras, 5, 2)) + ", horas extras actual = " + StringUtil.Trim( StringUtil.Str( A387CroHsExtra, 5, 2));
                  }
                  if ( AV12ACroHIng1 != A388CroHIng1 )
                  {
                     AV10AudDescripcion += ", hora ingreso 1 anterior = " + StringUtil.Trim( StringUtil.Str( AV12ACroHIng1, 5, 2)) + ", hora ingreso 1 actual = " + StringUtil.Trim( StringUtil.Str( A388CroHIng1, 5, 2));
                  }
                  if ( AV14ACroHSal1 != A389CroHSal1 )
                  {
                     AV10AudDescripcion += ", hora salida 1 anterior = " + StringUtil.Trim( StringUtil.Str( AV14ACroHSal1, 5, 2)) + ", hora salida 1 actual = " + StringUtil.Trim( StringUtil.Str( A389CroHSal1, 5, 2));
                  }
                  if ( AV13ACroHIng2 != A390CroHIng2 )
                  {
                     AV10AudDescripcion += ", hora ingreso 2 anterior = " + StringUtil.Trim( StringUtil.Str( AV13ACroHIng2, 5, 2)) + ", hora ingreso 2 actual = " + StringUtil.Trim( StringUtil.Str( A390CroHIng2, 5, 2));
                  }
                  if ( AV8ACroHSal2 != A391CroHSal2 )
                  {
                     AV10AudDescripcion += ", hora salida 2 anterior = " + StringUtil.Trim( StringUtil.Str( AV8ACroHSal2, 5, 2)) + ", hora salida 2 actual = " + StringUtil.Trim( StringUtil.Str( A391CroHSal2, 5, 2));
                  }
                  // The fixed prefix is never blank, so every row where a schedule was found gets
                  // an audit entry, even when no field changed.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AudDescripcion)) )
                  {
                     // Reset on each call because paudit2 takes the code by ref and could change
                     // it.
                     GXt_int4 = 15;
                     new paudit2(context ).execute( ref  GXt_int4, ref  A379CroFunId, ref  AV10AudDescripcion) ;
                  }
               }
               // Runs for every fetched row. When no schedule was found, it writes back the values
               // just read. The null flags are paired with their values, and the last four values
               // (date, employee, shift, CroGHId) locate the row.
               pr_default.execute(1, new Object[] {n1502CroPLiCorr, A1502CroPLiCorr, n385HMId, A385HMId, n387CroHsExtra, A387CroHsExtra, n388CroHIng1, A388CroHIng1, n389CroHSal1, A389CroHSal1, n390CroHIng2, A390CroHIng2, n391CroHSal2, A391CroHSal2, A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId});
               pr_default.close(1);
               // Marks the cached "Cronogra" data as stale after each write, so later reads
               // through the smart cache do not see the old values.
               dsDefault.SmartCacheProvider.SetUpdated("Cronogra");
               pr_default.readNext(0);
            }
            pr_default.close(0);
         }
         // Link pass. It is used for "INS" and, after the unlink pass, for "UPD".
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
         {
            /* Using cursor P00B94 */
            pr_default.execute(2, new Object[] {AV29FunId, AV20PLiFecInicio, AV22TLicHMId, AV19PLiFecFin});
            while ( (pr_default.getStatus(2) != 101) )
            {
               A379CroFunId = P00B94_A379CroFunId[0];
               A385HMId = P00B94_A385HMId[0];
               n385HMId = P00B94_n385HMId[0];
               A378CroFecha = P00B94_A378CroFecha[0];
               A1104CroNroJorn = P00B94_A1104CroNroJorn[0];
               A386HMDesc = P00B94_A386HMDesc[0];
               A387CroHsExtra = P00B94_A387CroHsExtra[0];
               n387CroHsExtra = P00B94_n387CroHsExtra[0];
               A388CroHIng1 = P00B94_A388CroHIng1[0];
               n388CroHIng1 = P00B94_n388CroHIng1[0];
               A389CroHSal1 = P00B94_A389CroHSal1[0];
               n389CroHSal1 = P00B94_n389CroHSal1[0];
               A390CroHIng2 = P00B94_A390CroHIng2[0];
               n390CroHIng2 = P00B94_n390CroHIng2[0];
               A391CroHSal2 = P00B94_A391CroHSal2[0];
               n391CroHSal2 = P00B94_n391CroHSal2[0];
               A1502CroPLiCorr = P00B94_A1502CroPLiCorr[0];
               n1502CroPLiCorr = P00B94_n1502CroPLiCorr[0];
               A383CroGHId = P00B94_A383CroGHId[0];
               A386HMDesc = P00B94_A386HMDesc[0];
               // Same lookup as in the unlink pass. Here it only decides whether the row is
               // linked; the hours written come from S111 instead.
               new pleecronograma(context ).execute(  A379CroFunId,  "",  A378CroFecha, 1,  A1104CroNroJorn, out  AV21SDTCronograma, out  AV16Encontro) ;
               if ( StringUtil.StrCmp(AV16Encontro, "S") == 0 )
               {
                  AV17AHMId = A385HMId;
                  // An empty old schedule (id 0) is shown as "Nulo" in the audit text rather than
                  // with the joined description.
                  if ( 0 == AV17AHMId )
                  {
                     AV23AHMDesc = "Nulo";
                  }
                  else
                  {
                     AV23AHMDesc = A386HMDesc;
                  }
                  AV15ACroHsExtras = A387CroHsExtra;
                  AV12ACroHIng1 = A388CroHIng1;
                  AV14ACroHSal1 = A389CroHSal1;
                  AV13ACroHIng2 = A390CroHIng2;
                  AV8ACroHSal2 = A391CroHSal2;
                  A1502CroPLiCorr = AV18PLiCorrel;
                  n1502CroPLiCorr = false;
                  // Every linked row takes the leave schedule id, so the "horario" difference is
                  // logged whenever the old id differs from AV22TLicHMId.
                  A385HMId = AV22TLicHMId;
                  n385HMId = false;
                  // Loads the hours and description of the leave schedule into AV24–AV28 and
                  // AV30HMDesc. If no schedule row exists, those fields keep their values from the
                  // previous call, or from their initial values.
                  S111 ();
                  // S111 sets returnInSub to false on entry. When it is set, the open link cursor
                  // is closed and cleanup commits what was written so far before returning.
                  if ( returnInSub )
                  {
                     pr_default.close(2);
                     cleanup();
                     if (true) return;
                  }
                  // The row's hours become the leave schedule's hours, stored as non-null.
                  A387CroHsExtra = AV24CroHsExtras;
                  n387CroHsExtra = false;
                  A388CroHIng1 = AV25CroHIng1;
                  n388CroHIng1 = false;
                  A389CroHSal1 = AV26CroHSal1;
                  n389CroHSal1 = false;
                  A390CroHIng2 = AV27CroHIng2;
                  n390CroHIng2 = false;
                  A391CroHSal2 = AV28CroHSal2;
                  n391CroHSal2 = false;
                  if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
                  {
                     AV10AudDescripcion = "Por ingreso de días de licencia se vinculó horario de licencia en cronograma de funcionario, fecha = " + StringUtil.Trim( context.localUtil.DToC( A378CroFecha, 2, "/")) + ", jornada = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1104CroNroJorn), 1, 0));
                  }
                  else
                  {
                     AV10AudDescripcion = "Por modificación de días de licencia se vinculó horario de licencia en cronograma de funcionario, fecha = " + StringUtil.Trim( context.localUtil.DToC( A378CroFecha, 2, "/")) + ", jornada = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1104CroNroJorn), 1, 0));
                  }
                  if ( AV17AHMId != A385HMId )
                  {
                     // The current description is AV30HMDesc, taken from S111 rather than from the
                     // row.
                     AV10AudDescripcion += ", horario anterior = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV17AHMId), 4, 0)) + "-" + StringUtil.Trim( AV23AHMDesc) + ", horario actual = " + StringUtil.Trim( StringUtil.Str( (decimal)(A385HMId), 4, 0)) + "-" + StringUtil.Trim( AV30HMDesc);
                  }
                  if ( AV15ACroHsExtras != A387CroHsExtra )
                  {
                     AV10AudDescripcion += ", horas extras anterior = " + StringUtil.Trim( StringUtil.Str( AV15ACroHsExtras, 5, 2)) + ", horas extras actual = " + StringUtil.Trim( StringUtil.Str( A387CroHsExtra, 5, 2));
                  }
                  if ( AV12ACroHIng1 != A388CroHIng1 )
                  {
                     AV10AudDescripcion += ", hora ingreso 1 anterior = " + StringUtil.Trim( StringUtil.Str( AV12ACroHIng1, 5, 2)) + ", hora ingreso 1 actual = " + StringUtil.Trim( StringUtil.Str( A388CroHIng1, 5, 2));
                  }
                  if ( AV14ACroHSal1 != A389CroHSal1 )
                  {
                     AV10AudDescripcion += ", hora salida 1 anterior = " + StringUtil.Trim( StringUtil.Str( AV14ACroHSal1, 5, 2)) + ", hora salida 1 actual = " + StringUtil.Trim( StringUtil.Str( A389CroHSal1, 5, 2));
                  }
                  if ( AV13ACroHIng2 != A390CroHIng2 )
                  {
                     AV10AudDescripcion += ", hora ingreso 2 anterior = " + StringUtil.Trim( StringUtil.Str( AV13ACroHIng2, 5, 2)) + ", hora ingreso 2 actual = " + StringUtil.Trim( StringUtil.Str( A390CroHIng2, 5, 2));
                  }
                  if ( AV8ACroHSal2 != A391CroHSal2 )
                  {
                     AV10AudDescripcion += ", hora salida 2 anterior = " + StringUtil.Trim( StringUtil.Str( AV8ACroHSal2, 5, 2)) + ", hora salida 2 actual = " + StringUtil.Trim( StringUtil.Str( A391CroHSal2, 5, 2));
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AudDescripcion)) )
                  {
                     GXt_int4 = 15;
                     new paudit2(context ).execute( ref  GXt_int4, ref  A379CroFunId, ref  AV10AudDescripcion) ;
                  }
               }
               // Writes the linked values. As in the unlink update, the last four values locate
               // the row, and the update runs even when the lookup found nothing.
               pr_default.execute(3, new Object[] {n385HMId, A385HMId, n387CroHsExtra, A387CroHsExtra, n388CroHIng1, A388CroHIng1, n389CroHSal1, A389CroHSal1, n390CroHIng2, A390CroHIng2, n391CroHSal2, A391CroHSal2, n1502CroPLiCorr, A1502CroPLiCorr, A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId});
               pr_default.close(3);
               dsDefault.SmartCacheProvider.SetUpdated("Cronogra");
               pr_default.readNext(2);
            }
            pr_default.close(2);
         }
         cleanup();
      }

      /// <summary>
      /// Reads the schedule whose id is AV22TLicHMId and uses only the first row returned. Besides
      /// filling the AV24–AV30 fields, it overwrites the shared A385HMId, n385HMId and A386HMDesc
      /// with that row's values, so the link update writes what this cursor returned for them.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         /* Using cursor P00B96 */
         pr_default.execute(4, new Object[] {AV22TLicHMId});
         while ( (pr_default.getStatus(4) != 101) )
         {
            A385HMId = P00B96_A385HMId[0];
            n385HMId = P00B96_n385HMId[0];
            A631HMHsExtras = P00B96_A631HMHsExtras[0];
            A636HMHIng1 = P00B96_A636HMHIng1[0];
            A637HMHSal1 = P00B96_A637HMHSal1[0];
            A638HMHIng2 = P00B96_A638HMHIng2[0];
            A639HMHSal2 = P00B96_A639HMHSal2[0];
            A386HMDesc = P00B96_A386HMDesc[0];
            AV24CroHsExtras = A631HMHsExtras;
            AV25CroHIng1 = A636HMHIng1;
            AV26CroHSal1 = A637HMHSal1;
            AV27CroHIng2 = A638HMHIng2;
            AV28CroHSal2 = A639HMHSal2;
            AV30HMDesc = A386HMDesc;
            break;
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Commits all writes from both passes in one call, then ends the program. Connections are
      /// closed only when this instance owns the context.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("actualizarhorariocronogramafuncionario",pr_default);
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Each fetch buffer has one element that the provider refills on every read. The arrays in
      /// the Object[][] below are ordered by cursor index 0 to 4 and by column. Cursors 1 and 3 are
      /// updates, so they have no output buffers.
      /// </summary>
      public override void initialize( )
      {
         AV32i_Fecha = (DateTime)(DateTime.MinValue);
         GXt_char1 = "";
         GXt_char3 = "";
         GXt_char10 = "";
         scmdbuf = "";
         A378CroFecha = DateTime.MinValue;
         P00B92_A1502CroPLiCorr = new long[1] ;
         P00B92_n1502CroPLiCorr = new bool[] {false} ;
         P00B92_A379CroFunId = new int[1] ;
         P00B92_A378CroFecha = new DateTime[] {DateTime.MinValue} ;
         P00B92_A1104CroNroJorn = new short[1] ;
         P00B92_A385HMId = new short[1] ;
         P00B92_n385HMId = new bool[] {false} ;
         P00B92_A386HMDesc = new string[] {""} ;
         P00B92_A387CroHsExtra = new decimal[1] ;
         P00B92_n387CroHsExtra = new bool[] {false} ;
         P00B92_A388CroHIng1 = new decimal[1] ;
         P00B92_n388CroHIng1 = new bool[] {false} ;
         P00B92_A389CroHSal1 = new decimal[1] ;
         P00B92_n389CroHSal1 = new bool[] {false} ;
         P00B92_A390CroHIng2 = new decimal[1] ;
         P00B92_n390CroHIng2 = new bool[] {false} ;
         P00B92_A391CroHSal2 = new decimal[1] ;
         P00B92_n391CroHSal2 = new bool[] {false} ;
         P00B92_A383CroGHId = new string[] {""} ;
         A386HMDesc = "";
         A383CroGHId = "";
         AV21SDTCronograma = new SdtSDTCronograma(context);
         AV16Encontro = "";
         AV23AHMDesc = "";
         AV30HMDesc = "";
         AV10AudDescripcion = "";
         P00B94_A379CroFunId = new int[1] ;
         P00B94_A385HMId = new short[1] ;
         P00B94_n385HMId = new bool[] {false} ;
         P00B94_A378CroFecha = new DateTime[] {DateTime.MinValue} ;
         P00B94_A1104CroNroJorn = new short[1] ;
         P00B94_A386HMDesc = new string[] {""} ;
         P00B94_A387CroHsExtra = new decimal[1] ;
         P00B94_n387CroHsExtra = new bool[] {false} ;
         P00B94_A388CroHIng1 = new decimal[1] ;
         P00B94_n388CroHIng1 = new bool[] {false} ;
         P00B94_A389CroHSal1 = new decimal[1] ;
         P00B94_n389CroHSal1 = new bool[] {false} ;
         P00B94_A390CroHIng2 = new decimal[1] ;
         P00B94_n390CroHIng2 = new bool[] {false} ;
         P00B94_A391CroHSal2 = new decimal[1] ;
         P00B94_n391CroHSal2 = new bool[] {false} ;
         P00B94_A1502CroPLiCorr = new long[1] ;
         P00B94_n1502CroPLiCorr = new bool[] {false} ;
         P00B94_A383CroGHId = new string[] {""} ;
         P00B96_A385HMId = new short[1] ;
         P00B96_n385HMId = new bool[] {false} ;
         P00B96_A631HMHsExtras = new decimal[1] ;
         P00B96_A636HMHIng1 = new decimal[1] ;
         P00B96_A637HMHSal1 = new decimal[1] ;
         P00B96_A638HMHIng2 = new decimal[1] ;
         P00B96_A639HMHSal2 = new decimal[1] ;
         P00B96_A386HMDesc = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new actualizarhorariocronogramafuncionario__default(),
            new Object[][] {
                new Object[] {
               P00B92_A1502CroPLiCorr, P00B92_n1502CroPLiCorr, P00B92_A379CroFunId, P00B92_A378CroFecha, P00B92_A1104CroNroJorn, P00B92_A385HMId, P00B92_n385HMId, P00B92_A386HMDesc, P00B92_A387CroHsExtra, P00B92_n387CroHsExtra,
               P00B92_A388CroHIng1, P00B92_n388CroHIng1, P00B92_A389CroHSal1, P00B92_n389CroHSal1, P00B92_A390CroHIng2, P00B92_n390CroHIng2, P00B92_A391CroHSal2, P00B92_n391CroHSal2, P00B92_A383CroGHId
               }
               , new Object[] {
               }
               , new Object[] {
               P00B94_A379CroFunId, P00B94_A385HMId, P00B94_n385HMId, P00B94_A378CroFecha, P00B94_A1104CroNroJorn, P00B94_A386HMDesc, P00B94_A387CroHsExtra, P00B94_n387CroHsExtra, P00B94_A388CroHIng1, P00B94_n388CroHIng1,
               P00B94_A389CroHSal1, P00B94_n389CroHSal1, P00B94_A390CroHIng2, P00B94_n390CroHIng2, P00B94_A391CroHSal2, P00B94_n391CroHSal2, P00B94_A1502CroPLiCorr, P00B94_n1502CroPLiCorr, P00B94_A383CroGHId
               }
               , new Object[] {
               }
               , new Object[] {
               P00B96_A385HMId, P00B96_A631HMHsExtras, P00B96_A636HMHIng1, P00B96_A637HMHSal1, P00B96_A638HMHIng2, P00B96_A639HMHSal2, P00B96_A386HMDesc
               }
            }
         );
         // Clears the context's error code before any cursor runs.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Schedule id of the leave. Used to select rows in the link pass, written into them, and
      /// used by S111 to load the hours.
      /// </summary>
      private short AV22TLicHMId ;
      private short GXt_int2 ;
      private short A1104CroNroJorn ;
      private short A385HMId ;
      private short AV17AHMId ;
      private short GXt_int4 ;
      private int AV29FunId ;
      private int AV33AuxFunId ;
      private int A379CroFunId ;
      /// <summary>
      /// Correlative of the leave. It selects the rows in the unlink pass and is written into rows
      /// in the link pass.
      /// </summary>
      private long AV18PLiCorrel ;
      private long A1502CroPLiCorr ;
      private decimal GXt_decimal5 ;
      private decimal GXt_decimal6 ;
      private decimal GXt_decimal7 ;
      private decimal GXt_decimal8 ;
      private decimal GXt_decimal9 ;
      private decimal A387CroHsExtra ;
      private decimal A388CroHIng1 ;
      private decimal A389CroHSal1 ;
      private decimal A390CroHIng2 ;
      private decimal A391CroHSal2 ;
      private decimal AV15ACroHsExtras ;
      private decimal AV12ACroHIng1 ;
      private decimal AV14ACroHSal1 ;
      private decimal AV13ACroHIng2 ;
      private decimal AV8ACroHSal2 ;
      private decimal AV24CroHsExtras ;
      private decimal AV25CroHIng1 ;
      private decimal AV26CroHSal1 ;
      private decimal AV27CroHIng2 ;
      private decimal AV28CroHSal2 ;
      private decimal A631HMHsExtras ;
      private decimal A636HMHIng1 ;
      private decimal A637HMHSal1 ;
      private decimal A638HMHIng2 ;
      private decimal A639HMHSal2 ;
      private string Gx_mode ;
      private string GXt_char1 ;
      private string GXt_char3 ;
      private string GXt_char10 ;
      private string scmdbuf ;
      private string A386HMDesc ;
      private string A383CroGHId ;
      private string AV16Encontro ;
      private string AV23AHMDesc ;
      private string AV30HMDesc ;
      private string AV10AudDescripcion ;
      /// <summary>
      /// Inclusive range bounds, compared by date only in the rebuild loop.
      /// </summary>
      private DateTime AV20PLiFecInicio ;
      private DateTime AV19PLiFecFin ;
      private DateTime AV32i_Fecha ;
      private DateTime A378CroFecha ;
      /// <summary>
      /// Null flags paired with the row fields. false means the paired value is written as is, even
      /// when it is 0.
      /// </summary>
      private bool n1502CroPLiCorr ;
      private bool n385HMId ;
      private bool n387CroHsExtra ;
      private bool n388CroHIng1 ;
      private bool n389CroHSal1 ;
      private bool n390CroHIng2 ;
      private bool n391CroHSal2 ;
      /// <summary>
      /// Set to false by S111 and checked after each S111 call.
      /// </summary>
      private bool returnInSub ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs cursors 0 to 4: two reads (0 and 2), two updates (1 and 3) and the schedule read (4)
      /// used by S111.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Fetch buffers for the unlink cursor, one element per column.
      /// </summary>
      private long[] P00B92_A1502CroPLiCorr ;
      private bool[] P00B92_n1502CroPLiCorr ;
      private int[] P00B92_A379CroFunId ;
      private DateTime[] P00B92_A378CroFecha ;
      private short[] P00B92_A1104CroNroJorn ;
      private short[] P00B92_A385HMId ;
      private bool[] P00B92_n385HMId ;
      private string[] P00B92_A386HMDesc ;
      private decimal[] P00B92_A387CroHsExtra ;
      private bool[] P00B92_n387CroHsExtra ;
      private decimal[] P00B92_A388CroHIng1 ;
      private bool[] P00B92_n388CroHIng1 ;
      private decimal[] P00B92_A389CroHSal1 ;
      private bool[] P00B92_n389CroHSal1 ;
      private decimal[] P00B92_A390CroHIng2 ;
      private bool[] P00B92_n390CroHIng2 ;
      private decimal[] P00B92_A391CroHSal2 ;
      private bool[] P00B92_n391CroHSal2 ;
      private string[] P00B92_A383CroGHId ;
      /// <summary>
      /// Fetch buffers for the link cursor, one element per column.
      /// </summary>
      private int[] P00B94_A379CroFunId ;
      private short[] P00B94_A385HMId ;
      private bool[] P00B94_n385HMId ;
      private DateTime[] P00B94_A378CroFecha ;
      private short[] P00B94_A1104CroNroJorn ;
      private string[] P00B94_A386HMDesc ;
      private decimal[] P00B94_A387CroHsExtra ;
      private bool[] P00B94_n387CroHsExtra ;
      private decimal[] P00B94_A388CroHIng1 ;
      private bool[] P00B94_n388CroHIng1 ;
      private decimal[] P00B94_A389CroHSal1 ;
      private bool[] P00B94_n389CroHSal1 ;
      private decimal[] P00B94_A390CroHIng2 ;
      private bool[] P00B94_n390CroHIng2 ;
      private decimal[] P00B94_A391CroHSal2 ;
      private bool[] P00B94_n391CroHSal2 ;
      private long[] P00B94_A1502CroPLiCorr ;
      private bool[] P00B94_n1502CroPLiCorr ;
      private string[] P00B94_A383CroGHId ;
      /// <summary>
      /// Fetch buffers for the schedule read in S111.
      /// </summary>
      private short[] P00B96_A385HMId ;
      private bool[] P00B96_n385HMId ;
      private decimal[] P00B96_A631HMHsExtras ;
      private decimal[] P00B96_A636HMHIng1 ;
      private decimal[] P00B96_A637HMHSal1 ;
      private decimal[] P00B96_A638HMHIng2 ;
      private decimal[] P00B96_A639HMHSal2 ;
      private string[] P00B96_A386HMDesc ;
      /// <summary>
      /// Filled by pleecronograma with the schedule found for a row, then read in the unlink pass.
      /// </summary>
      private SdtSDTCronograma AV21SDTCronograma ;
   }

}
