/*
 * Builds the reinforcement detail drawing for one continuous beam line made of several spans. It
 * places each support and picks the continuous top and bottom bars. It then scans each span's
 * required steel station by station to find runs that need extra bars, and sizes those bars. When
 * every span lies on one grid line, it groups the beam into a frame line (portico). It then calls
 * the drawing helpers for the elevation, rebar pieces, torsion lines, messages and the bounding
 * box, and finally resets the class-level torsion lists and despieceOffset that it used along the
 * way.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Units;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalmeVel {
	partial class CreateDrawing {
		public void Create_Beam_Detail(Vector2 positionBean, beamelevation beam, double cover, string name) {
			// Minimum continuous bar counts: arearebar applies to the top bars and arealeastbars
			// to the bottom bars.
			int arealeastbars = 2, arearebar = 2;
			
			Beam_portico Beam_portico = new Beam_portico();
			
			// Absolute insertion point of each support, shifted so the first support lands on
			// positionBean; entry i is where span i starts.
			List<Vector2> PullBack = new List<Vector2>();
			
			// Ratio of the smallest continuous top steel demand to the largest bar area; below
			// parameters.relacionbarras the smallest bar size is used, otherwise the largest.
			double relationTop = beam.acerocorridotop.Min()/parameters.barraarea.Max();
			
			double relationBot = beam.acerocorridobot.Min()/parameters.barraarea.Max();
			
			int quantityTop = 0;
			double areaMinTop = 0;
			string Toptext;
			
			
			int quantityBot = 0;
			double areaMinBot = 0;
			string Bottext;
			
			//Tuck area define
			double TuckArea = 0;
			
			List<string> linecuildssuptext = new List<string>();
			List<string> linecuildsinftext = new List<string>();
			
			foreach (double p in beam.P) {
				PullBack.Add(positionBean + new Vector2(p - beam.P[0], 0));
			}
			
			// Expects exactly one more support point than span labels; any other shape goes to the
			// error box in the else branch.
			if (beam.P.Count == beam.label.Count + 1) {
				//save the barras for the top of the beam
				if (relationTop < parameters.relacionbarras) {
					// Example with invented values: minimum demand 5.0 and smallest bar area 1.27
					// give ceil(3.94) = 4 bars, so areaMinTop = 5.08; a result below arearebar is
					// raised to 2.
					quantityTop = Math.Max((int)Math.Ceiling(beam.acerocorridotop.Min()/parameters.barraarea.Min()), arearebar);
					areaMinTop = quantityTop * parameters.barraarea.Min();
					// IndexOf returns the first bar with that area, so duplicate areas take the
					// earlier bar name.
					Toptext = quantityTop + "ø" + parameters.barraname[parameters.barraarea.IndexOf(parameters.barraarea.Min())];
				} else {
					quantityTop = Math.Max((int)Math.Ceiling(beam.acerocorridotop.Min()/parameters.barraarea.Max()), arearebar);
					areaMinTop = quantityTop * parameters.barraarea.Max();
					Toptext = quantityTop + "ø" + parameters.barraname[parameters.barraarea.IndexOf(parameters.barraarea.Max())];
				}
				
				//save the barras for the bottop of the beam
				if (relationBot < parameters.relacionbarras) {
					// Same rule as the top bars, with arealeastbars as the minimum count.
					quantityBot = Math.Max((int)Math.Ceiling(beam.acerocorridobot.Min()/parameters.barraarea.Min()), arealeastbars);
					areaMinBot = quantityBot * parameters.barraarea.Min();
					Bottext = quantityBot + "ø" + parameters.barraname[parameters.barraarea.IndexOf(parameters.barraarea.Min())];
				} else {
					quantityBot = Math.Max((int)Math.Ceiling(beam.acerocorridobot.Min()/parameters.barraarea.Max()), arealeastbars);
					areaMinBot = quantityBot * parameters.barraarea.Max();
					Bottext = quantityBot + "ø" + parameters.barraname[parameters.barraarea.IndexOf(parameters.barraarea.Max())];
				}
				
				// supline holds one value per run along the beam: 0 for a stretch the continuous
				// bars cover, otherwise the largest area above areaMinTop within that stretch.
				// supX collects the X where the state changes. The initial 1 is a sentinel that
				// the very first station replaces.
				List<double> supline = new List<double>();
				supline.Add(1);
				List<double> supX = new List<double>();
				List<string> supText = new List<string>();
				
				List<double> inflinefind = new List<double>();
				inflinefind.Add(1);
				List<double> infX = new List<double>();
				List<string> infText = new List<string>();
				
				String portico_direccion = "";
				double portico_pos = 0;
				string portico_Name = "";
				for (int i = 0; i < beam.label.Count; i++) {
					
					// Stations come from the rebar results matched by the span's unique frame
					// name; a span with no match adds no stations.
					int indexbeam = data.Beam_Rebar.FrameName.FindIndex(n => n == beam.unique[i]);
					if (indexbeam != -1) {
						//Calculate Max torsional longitudinal reinforgment
						TuckArea = Math.Max(data.Beam_Rebar.Acerolongtorsion[indexbeam].listData.Max(),TuckArea);
						
						//calculate lines of the top of the beam
						for (int j = 0; j < data.Beam_Rebar.location[indexbeam].listData.Count; j++) {
							if (data.Beam_Rebar.TopArea[indexbeam].listData[j] > areaMinTop) {
								// A zero last entry means the previous station was covered, so
								// this station opens a new run at its own X.
								if (supline[supline.Count - 1] == 0) {
									supline[supline.Count - 1] = data.Beam_Rebar.TopArea[indexbeam].listData[j] - areaMinTop;
									supX.Add(data.Beam_Rebar.location[indexbeam].listData[j] + PullBack[i].X);
								} else {
									// At the first station of the first span the sentinel is
									// cleared, so the Max below takes the excess itself.
									if (j == 0 && i == 0) supline[0] = 0;
									supline[supline.Count - 1] = Math.Max(supline[supline.Count - 1], data.Beam_Rebar.TopArea[indexbeam].listData[j] - areaMinTop);
								}
							} else {
								// At the first station overall, a covered start replaces the
								// sentinel with 0, records X 0 and appends a 0 entry; the check
								// below then finds a zero and adds nothing more.
								if (j == 0 && i == 0) {
									supline[0] = 0;
									
									supX.Add(0);
									supline.Add(0);
								}
								// Closes an open run by appending a zero entry and recording the
								// previous station's X as the end, or the span start when j is 0.
								if (supline[supline.Count - 1] != 0) {
									supline.Add(0);
									supX.Add((j==0 ? 0 : data.Beam_Rebar.location[indexbeam].listData[j - 1]) + PullBack[i].X);
								}
							}
							
							//calculate lines of the bot of the beam
							if (data.Beam_Rebar.BotArea[indexbeam].listData[j] > areaMinBot) {
								// Bottom runs follow the same rules as the top runs, measured
								// against areaMinBot.
								if (inflinefind[inflinefind.Count - 1] == 0) {
									inflinefind[inflinefind.Count - 1] = data.Beam_Rebar.BotArea[indexbeam].listData[j] - areaMinBot;
									infX.Add(data.Beam_Rebar.location[indexbeam].listData[j] + PullBack[i].X);
								} else
								{
									if (j == 0 && i == 0) inflinefind[0] = 0;
									inflinefind[inflinefind.Count - 1] = Math.Max(inflinefind[inflinefind.Count - 1], data.Beam_Rebar.BotArea[indexbeam].listData[j] - areaMinBot);
								}
							} else
							{
								if (j == 0 && i == 0) {
									inflinefind[0] = 0;
									
									infX.Add(0);
									inflinefind.Add(0);
								}
								if (inflinefind[inflinefind.Count - 1] != 0) {
									inflinefind.Add(0);
									infX.Add((j==0 ? 0 : data.Beam_Rebar.location[indexbeam].listData[j - 1]) + PullBack[i].X);
								}
							}
						}
					}
					
					
					// Looks up this span's frame geometry to decide whether all spans lie on one
					// grid line.
					int index = Array.IndexOf(data.frame_Data.MyName, beam.unique[i]);
					//define the portico position
					if (i == 0) {
						// Equal X at both ends means the frame runs along Y at that X; the grid
						// name is taken only when an ordinate matches exactly.
						if (data.frame_Data.Point1X[index] == data.frame_Data.Point2X[index]) {
							portico_pos = data.frame_Data.Point1X[index];
							portico_direccion = "Y";
							
							int schammaindex = data.planosdata.OrdinateX.IndexOf(portico_pos);
							if(schammaindex != -1) portico_Name = data.planosdata.GridLineIDX[schammaindex];
						} else if (data.frame_Data.Point1Y[index] == data.frame_Data.Point2Y[index]) {
							portico_pos = data.frame_Data.Point1Y[index];
							portico_direccion = "X";
							
							int schammaindex = data.planosdata.OrdinateY.IndexOf(portico_pos);
							if(schammaindex != -1) portico_Name = data.planosdata.GridLineIDY[schammaindex];
						} else {
							portico_direccion = "None";
						}
						
						// The first span's start level becomes the height of the whole frame line.
						Beam_portico.Beam_height = data.frame_Data.Point1Z[index];
					} else {
						//if the beam dont belong to a portico
						if (portico_direccion == "Y" && (data.frame_Data.Point1X[index] != portico_pos || data.frame_Data.Point2X[index] != portico_pos)) portico_direccion = "None";
						if (portico_direccion == "X" && (data.frame_Data.Point1Y[index] != portico_pos || data.frame_Data.Point2Y[index] != portico_pos)) portico_direccion = "None";
					}
				}
				
				// Pads each X list to an even count.
				if (supX.Count % 2 != 0) supX.Add(0);
				if (infX.Count % 2 != 0) infX.Add(0);
				//Count the bars in the beam to find the line total of the beam and change the bars if it's necessary
				for (int i = 0; i < supline.Count; i++) {
					// One text per supline entry, left empty for covered runs, so the texts stay
					// index-aligned with supline.
					linecuildssuptext.Add("");
					if (supline[i] != 0) {
						// Starts above any possible overshoot, since an overshoot is always
						// smaller than the bar area used; the strict > keeps the earlier bar on
						// ties.
						double dif = parameters.barraarea.Max() * 2;
						for (int j = 0; j < parameters.barraarea.Count; j++) {
							// Picks the bar with the least excess area. Example: a run needing 3.0
							// with bars 1.27, 2.85 and 5.1 gives overshoots 0.81, 2.7 and 2.1, so
							// the text becomes 3 of the first bar.
							if (dif > Math.Ceiling(supline[i]/parameters.barraarea[j])*parameters.barraarea[j] - supline[i]) {
								dif = Math.Ceiling(supline[i]/parameters.barraarea[j])*parameters.barraarea[j] - supline[i];
								linecuildssuptext[linecuildssuptext.Count - 1] = Math.Ceiling(supline[i]/parameters.barraarea[j]) + "ø" + parameters.barraname[j];
							}
						}
					}
				}
				
				//calculate down line in the beam
				for (int i = 0; i < inflinefind.Count; i++) {
					// Same least-overshoot bar choice, applied to the bottom runs.
					linecuildsinftext.Add("");
					if (inflinefind[i] != 0) {
						double dif = parameters.barraarea.Max() * 2;
						for (int j = 0; j < parameters.barraarea.Count; j++) {
							if (dif > Math.Ceiling(inflinefind[i]/parameters.barraarea[j])*parameters.barraarea[j] - inflinefind[i]) {
								dif = Math.Ceiling(inflinefind[i]/parameters.barraarea[j])*parameters.barraarea[j] - inflinefind[i];
								linecuildsinftext[linecuildsinftext.Count - 1] = Math.Ceiling(inflinefind[i]/parameters.barraarea[j]) + "ø" + parameters.barraname[j];
							}
						}
					}
				}
				
				//create or add the frame to the portico (portico diagram in the drawing)
				if (portico_direccion != "None") {
					// The lists are stored on Beam_portico by reference, so later changes to them
					// show through.
					Beam_portico.adcbot = linecuildsinftext;
					Beam_portico.adctop = linecuildssuptext;
					
					Beam_portico.pt = supX;
					Beam_portico.pb = infX;
					
					Beam_portico.pareabot = inflinefind;
					Beam_portico.pareatop = supline;
					
					Beam_portico.beamelevation = beam;
					
					Beam_portico.cover = cover;
					
					Beam_portico.p = PullBack;
					
					Beam_portico.name = name;
					
					// A portico is identified by its direction together with its exact position.
					int indexPorticos = Porticos.FindIndex(po => po.direccion == portico_direccion && po.pos == portico_pos);
					if (indexPorticos == -1) {
						Portico portico = new Portico();
						
						portico.direccion = portico_direccion;
						
						portico.pos = portico_pos;
						
						// Grid lines without a name get a sequential name based on the current
						// portico count.
						if (portico_Name == "") portico.name = "Portico - " + (Porticos.Count + 1);
						else {
							portico.name = portico_Name;
						}
						
						portico.Beams.Add(Beam_portico);
						
						Porticos.Add(portico);
					} else {
						// If this beam's grid name differs from the existing portico name, the
						// portico is renamed to a sequential name; the beam is added in both
						// cases.
						if (Porticos[indexPorticos].name != portico_Name) {
							Porticos[indexPorticos].name = "Portico - " + (indexPorticos + 1);
							Porticos[indexPorticos].Beams.Add(Beam_portico);
						}
						else Porticos[indexPorticos].Beams.Add(Beam_portico);
					}
				}
				
				//add beam to drawing
				DrawBean(PullBack, parameters.offset_column, beam, cover);
				
				// Called with zero offsets and no text here; the else branch below repeats the
				// call with the rebar-piece offsets and the continuous bar text.
				DrawBeanTopCRebar(PullBack, parameters.offset_column, beam, cover, 0, supX, 0, "", linecuildssuptext, supline);
				
				DrawBeanBotCRebar(PullBack, parameters.offset_column, beam, cover, 0, infX, 0, "", linecuildsinftext, inflinefind);
				
				Vector2 point1Tuck = new Vector2(PullBack[0].X - beam.C2[0]/2 + cover, PullBack[0].Y - parameters.offset_column - cover);
				Vector2 point2Tuck = Vector2.Zero;
			
				// With any warning or error, the separate rebar pieces are skipped and the
				// messages are listed below the beam instead.
				if (beam.warning.Count != 0 || beam.errors.Count != 0) {
					for (int k = 0; k < p1torsion.Count; k++) {
						DrawLinesMiddle(p1torsion[k], p2torsion[k], barrastorsion[k], false);
					}
				
					// Opens a new row below the elevation before the messages.
					despieceOffset += parameters.offset_rebar_piece;
				
					for(int j = 0; j < beam.warning.Count; j++) {
						doc.AddEntity(getDrawingComponent.NormalText(
							positionBean + new Vector2((beam.P.Max() - beam.P.Min())/2, -beam.V.Max() - parameters.offset_column*2 - despieceOffset),
							beam.warning[j],
							parameters.beam_text_1_height
						));
						
						// Each message moves the next one down by two text heights.
						despieceOffset += parameters.beam_text_1_height*2;
					}
					
					for(int j = 0; j < beam.errors.Count; j++) {
						doc.AddEntity(getDrawingComponent.NormalText(
							positionBean + new Vector2((beam.P.Max() - beam.P.Min())/2, -beam.V.Max() - parameters.offset_column*2 - despieceOffset),
							beam.errors[j],
							parameters.beam_text_1_height
						));
						
						despieceOffset += parameters.beam_text_1_height*2;
					}
				} else {
					// Top rebar piece, drawn below the elevation by twice offset_column plus the
					// deepest V.
					DrawBeanTopCRebar(PullBack, parameters.offset_column, beam, cover, parameters.offset_rebar_piece, supX, -parameters.offset_column*2 - beam.V.Max(), Toptext, linecuildssuptext, supline);
					
					for (int k = 0; k < p1torsion.Count; k++) {
						DrawLinesMiddle(p1torsion[k], p2torsion[k], barrastorsion[k], false);
						
						// Second copy of each torsion line, shifted down to the current piece row.
						DrawLinesMiddle(
							p1torsion[k] + new Vector2(0, -parameters.offset_column*2 - beam.V.Max() - despieceOffset),
							p2torsion[k] + new Vector2(0, -parameters.offset_column*2 - beam.V.Max() - despieceOffset),
							barrastorsion[k], true);
					}
					
					// Advances the row so the bottom piece sits below the top piece.
					despieceOffset += parameters.offset_rebar_piece;
					
					DrawBeanBotCRebar(PullBack, parameters.offset_column, beam, cover, parameters.offset_rebar_piece, infX, -parameters.offset_column*2  - beam.V.Max(), Bottext, linecuildsinftext, inflinefind);
				}
				//end of the calculation of the joint info
				
				
				//calculate grid for sections and upper texts for the header of the joint
				int indexSection = Array.IndexOf(data.frame_Data.MyName, beam.unique[0]);
				// The first span's section supplies the width t2 used for the hook count and for
				// the space reserved on the right.
				int sectionIndex = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexSection]);
				
				double hooksnumber = 2;
				// Widths at or above the threshold get three hooks; narrower ones get two.
				if (data.frame_Section.t2[sectionIndex] >= parameters.beam_maximun_width_without_hook) {
					hooksnumber = 3;
				} else {
					hooksnumber = 2;
				}
				
				// Box corners are relative to positionBean. The left edge clears half the widest
				// element at the first support; the right edge clears the last support plus
				// hooksnumber section slots; the bottom includes everything despieceOffset has
				// accumulated.
				CreateBoxBean(
					positionBean,
					
					//cover beam grid info
					new Vector2(-Math.Max(Math.Max(beam.C1[0], beam.murof1[0]), Math.Max(Math.Max(beam.C2[0], beam.murof2[0]), beam.wf[0]))/2 - parameters.beam_left_box_offset, parameters.beam_up_box_offset  + 
					parameters.beam_grid_length_beam + parameters.beam_grid_offset_beam + parameters.beam_text_1_height*4),
					
					//up beam grid info
					new Vector2(beam.P.Max() - beam.P.Min() + Math.Max(Math.Max(beam.C1.Last(), beam.murof1.Last()), Math.Max(Math.Max(beam.C2.Last(), beam.murof2.Last()), beam.wf.Last()))/2 + parameters.beam_right_box_offset + (parameters.Space_Between_Ties_Pices + data.frame_Section.t2[sectionIndex])*hooksnumber + parameters.beam_offset_section,
					-parameters.beam_down_box_offset - beam.V.Max()-parameters.offset_column*2 - despieceOffset - parameters.beam_text_1_height*4)
				);
				string EEUnits = "Units: " + parameters.units;
				// Units note, placed in the bottom margin at mid-length.
				doc.AddEntity(getDrawingComponent.NormalText(
					positionBean + new Vector2((beam.P.Max() - beam.P.Min())/2, -parameters.beam_down_box_offset - beam.V.Max()-parameters.offset_column*2 - despieceOffset - parameters.beam_text_1_height*2),
					EEUnits,
					parameters.beam_text_1_height
				));
			} else {
				// Reached when the number of support points isn't the number of span labels plus
				// one.
				string error = "Error, diagonal or curve group can't have 3 beam elements in the same joint.";
				
				Vector2 grid1 = new Vector2(-parameters.beam_left_box_offset, parameters.beam_up_box_offset+parameters.plant_text_height_);
				// Box width grows with the message length at 1.5 text heights per character.
				Vector2 grid2 = new Vector2(parameters.plant_text_height_*error.Length*1.5+parameters.beam_right_box_offset, -parameters.beam_down_box_offset-parameters.plant_text_height_);
				
				CreateBoxBean(positionBean, grid1, grid2);
				
				doc.AddEntity(getDrawingComponent.NormalText(
					positionBean + (grid1 + grid2)/2,
					error,
					parameters.plant_text_height_
				));
			}
			
			//clear data for the next beam
			barrastorsion.Clear();
			// Runs after both branches; resetting these shared fields keeps one beam's torsion
			// lines and piece offset from carrying into the next call.
			p1torsion.Clear();
			p2torsion.Clear();
			despieceOffset = 0;
		}
	}
}
